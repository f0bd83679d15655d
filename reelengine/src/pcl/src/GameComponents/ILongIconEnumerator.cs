/*
 * Icon enumerator that tests whether an icon is long and maps spun long icons by reel and
 * direction.
 */
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;

namespace reelengine.pcl.src.GameComponents
{
    public interface ILongIconEnumerator : IIconEnumerator
    {
        void MapSpinedLongIcons(int reelIndex, int enumerationIndex, int direction, int icon);
        bool IsLong(int icon);
    }
}
