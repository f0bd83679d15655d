/*
 * Starts or stops a named icon animation at a grid position, optionally holding its last frame.
 */
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameComponents;

namespace reelengine.pcl.src.Utils
{
    public interface IIconAnimationHelper
    {
        void SwitchIconToState(int position, string animName, bool keepLastFrame);
        void StopAnimOnIcon(int position, string animName, bool keepLastFrame);
    }
}
