/*
 * Binds a paytable button controller to the slot state machine; it overrides no state callbacks
 * and only keeps the controller it was given.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    internal class PaytableButtonViewMachineListener : StateMachineListener
    {
        private readonly PaytableButtonController _paytableButtonController;
        
        public PaytableButtonViewMachineListener(ServiceContainer container, PaytableButtonController paytableButtonController) : 
            base(container)
        {
            _paytableButtonController = paytableButtonController;
        }
    }
}
