/*
 * Double-touch gesture event that carries only the inherited touch.
 */
using Pulse.Input;

namespace Pulse.Events
{
    public sealed class DoubleTouchEvent : AbstractTouchEvent
    {
        public DoubleTouchEvent (Touch touch) : base (touch)
        {
            
        }
    }
}
