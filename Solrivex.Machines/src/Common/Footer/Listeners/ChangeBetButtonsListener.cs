/*
 * Binds a change-bet buttons controller to the slot state machine; it overrides no state callbacks
 * and only keeps the controller it was given.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    internal class ChangeBetButtonsListener : StateMachineListener
    {
        private readonly ChangeBetButtonsController _changeBetButtonsController;

        public ChangeBetButtonsListener(ServiceContainer container, ChangeBetButtonsController changeBetButtonsController) : 
            base(container)
        {
            _changeBetButtonsController = changeBetButtonsController;
        }
    }
}
