/*
 * A TotalWinController that passes fixed settings (0, false, true, true) to its base and installs
 * the Game125 state machine listener.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    public class Game125TotalWinController : TotalWinController
    {
        public Game125TotalWinController(ITotalWinView buttonView, ServiceContainer container) : base(buttonView, container, 0, false, true, true)
        {
        }

        /// <summary>
        /// The listener gets this controller, so its state callbacks drive this instance's total
        /// win display.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game125TotalWinMachineListener(container, this);
        }
    }
}
