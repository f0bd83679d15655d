/*
 * Holds platform options. RefreshRateDivider starts at 1, and its setter ignores 0, so the divider
 * never becomes zero.
 */
namespace Pulse.Platform
{
    public class PlatformOptions
    {
        private uint _rateDivider;
        public int SoundSources;

        public PlatformOptions()
        {
            RefreshRateDivider = 1;
        }

        public uint RefreshRateDivider
        {
            get { return _rateDivider; }
            set
            {
                if (value != 0)
                    _rateDivider = value;
            }
        }
    }
}
