/*
 * Cancellation gesture event that carries only the inherited touch.
 */
using Pulse.Input;

namespace Pulse.Events
{
    public sealed class CancelTouchEvent : AbstractTouchEvent
    {
        public CancelTouchEvent (Touch touch) : base (touch)
        {
            
        }
    }
}
