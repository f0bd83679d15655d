/*
 * Exposes a controller's state machine listener through a read-only property.
 */
namespace Solrivex.Machines.Slots.Common {
    public interface IStateMachineListenerController {
        IStateMachineListener StateMachineListener { get; }
    }
}
