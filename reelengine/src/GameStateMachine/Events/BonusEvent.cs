/*
 * Event type with no payload, visible only inside this assembly.
 */
using Pulse.Events;

namespace ReelEngine.GameStateMachine.Events
{
    class BonusEvent : Event
    {

    }
}
