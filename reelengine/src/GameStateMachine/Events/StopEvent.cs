/*
 * Event type with no data, derived directly from the framework's event base.
 */
using Pulse.Events;

namespace ReelEngine.GameStateMachine.Events
{
    public class StopEvent : Event
    { 
    }
}
