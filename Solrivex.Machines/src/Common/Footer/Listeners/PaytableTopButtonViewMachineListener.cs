/*
 * Binds the top paytable button controller to the slot state machine; it overrides no state
 * callbacks and only keeps the controller it was given.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    internal class PaytableTopButtonViewMachineListener : StateMachineListener
    {
        private readonly PaytableTopButtonController _paytableButtonController;

        public PaytableTopButtonViewMachineListener(ServiceContainer container, PaytableTopButtonController paytableButtonController) :
            base(container)
        {
            _paytableButtonController = paytableButtonController;
        }
    }
}
