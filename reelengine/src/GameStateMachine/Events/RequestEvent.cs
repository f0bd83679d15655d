/*
 * Common base type for request events; holds no data of its own.
 */
using Pulse.Events;

namespace ReelEngine.GameStateMachine.Events
{
    public class RequestEvent : Event
    {

    }
}
