/*
 * Release event in which the inherited Touch is where the gesture began and UpTouch is the touch
 * at release.
 */
using Pulse.Input;

namespace Pulse.Events
{
    public sealed class UpEvent : AbstractTouchEvent
    {
        public readonly Touch UpTouch;

        public UpEvent (Touch beginTouch, Touch upTouch)
            : base (beginTouch)
        {
            UpTouch = upTouch;
        }
    }
}
