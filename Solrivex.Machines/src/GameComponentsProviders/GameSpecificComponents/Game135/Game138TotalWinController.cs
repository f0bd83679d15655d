/*
 * Footer total-win controller for this game that differs from the shared TotalWinController only
 * in the state machine listener it installs, a Game138TotalWinMachineListener bound to this
 * controller.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using TotalWinMachineListener = Solrivex.Machines.Slots.Common.Footer.Listeners.TotalWinMachineListener;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    class Game138TotalWinController : TotalWinController
    {
        public Game138TotalWinController(ITotalWinView buttonView, ServiceContainer container) 
            : base(buttonView, container)
        {
        }

        /// <summary>
        /// Passing this lets the listener's ShowTotalWin, AddTotalWin and HideView calls reach this
        /// controller's view.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // Swaps in the game-specific listener so footer updates follow this game's rules.
            StateMachineListener = new Game138TotalWinMachineListener(container, this);
        }
    }
}
