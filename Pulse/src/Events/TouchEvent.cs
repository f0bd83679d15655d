/*
 * Single-touch event that carries only the inherited touch.
 */
using Pulse.Input;

namespace Pulse.Events
{
    public sealed class TouchEvent : AbstractTouchEvent
    {
        public TouchEvent (Touch touch) : base (touch)
        {
            
        }
    }
}
