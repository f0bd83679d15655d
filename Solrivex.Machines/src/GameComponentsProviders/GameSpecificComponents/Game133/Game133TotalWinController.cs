/*
 * Replaces the footer total win controller's state machine listener with the game-specific one,
 * passing the view and container straight to the base controller.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    internal class Game133TotalWinController : TotalWinController  
    {
        public Game133TotalWinController(ITotalWinView buttonView, ServiceContainer container) : 
            base(buttonView, container)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // The listener gets this controller, so its free spin, board game and line win
            // callbacks update this instance's total win display.
            StateMachineListener = new Game133TotalWinMachineListener(container, this);
        }
    }
}
