/*
 * Base for touch gesture events, carrying the touch the gesture refers to.
 */
using Pulse.Input;

namespace Pulse.Events
{
    public class AbstractTouchEvent : Event
    {
        public readonly Touch Touch;
             
        public AbstractTouchEvent (Touch touch)
        {
            this.Touch = touch;
        }
       
    }
}
