/*
 * Long-touch gesture event that carries only the inherited touch.
 */
using Pulse.Input;

namespace Pulse.Events
{
    public sealed class LongTouchEvent : AbstractTouchEvent
    {
        public LongTouchEvent (Touch touch) : base (touch)
        {
            
        }
    }
}
