/*
 * A safe-area source with no padding: orientation always reads Unsupported and padding always
 * reads 0.
 */
namespace Pulse.Platform
{
    public class EmptySafeAreaInfo : ISafeAreaInfo
    {
        public ScreenOrientation ScreenOrientation
        {
            get => ScreenOrientation.Unsupported;
        }

        public int SafeAreaPadding
        {
            get => 0;
        }
    }
}
