/*
 * Wheel event carrying the touch, a scroll direction and the wheel delta amount.
 */
using Pulse.Input;

namespace Pulse.Events
{
    public sealed class WheelEvent : AbstractTouchEvent
    {
        public readonly float WheelDelta;
        public readonly Direction Direction;
        
        public WheelEvent (Touch touch, Direction direction, float wheelDelta) : base (touch)
        {
            WheelDelta = wheelDelta;
            Direction = direction;
        }
    }
}
