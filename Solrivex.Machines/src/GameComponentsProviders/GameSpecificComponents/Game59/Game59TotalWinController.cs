/*
 * Footer total-win controller that differs from its base only in the listener it creates.
 * InitStateMachineListener builds a Game59TotalWinMachineListener and passes it this controller,
 * so that listener's state handlers drive this view.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game59TotalWinController : TotalWinController
    {
        /// <summary>
        /// The view and container are handed to the base unchanged.
        /// </summary>
        public Game59TotalWinController(ITotalWinView buttonView, ServiceContainer container) : 
            base(buttonView, container)
        {
        }
        
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // Uses the game-specific listener so the total win follows this game's states.
            StateMachineListener = new Game59TotalWinMachineListener(container, this);
        }
    }    
}
