/*
 * Creates a state machine listener for a given extended start-free-spins controller.
 */
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents {
    public interface IExtendedStartFreeSpinsPopupMachineListenerFactory {
        IStateMachineListener CreateInstance(ExtendedStartFreeSpinsController startFreeSpinsController);
    }
}
