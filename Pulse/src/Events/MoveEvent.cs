/*
 * Movement event in which the inherited Touch is where the gesture began and MoveTouch is the
 * moving touch.
 */
using Pulse.Input;

namespace Pulse.Events
{
    public sealed class MoveEvent : AbstractTouchEvent
    {
        public readonly Touch MoveTouch;

        public MoveEvent (Touch beginTouch, Touch moveTouch) : base (beginTouch)
        {
            MoveTouch = moveTouch;
        }
    }
}
