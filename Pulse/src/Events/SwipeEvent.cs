/*
 * Swipe gesture event recording the touch and the swipe's direction.
 */
using Pulse.Input;

namespace Pulse.Events
{
    public sealed class SwipeEvent : AbstractTouchEvent
    {
        public readonly SwipeDirection Direction;

        public SwipeEvent(Touch t, SwipeDirection direction) : base(t)
        {
            Direction = direction;
        }       
    }
}
