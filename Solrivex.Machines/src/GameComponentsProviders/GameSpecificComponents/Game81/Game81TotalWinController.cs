/*
 * Swaps in a game-specific state machine listener for the footer's total win controller and
 * changes nothing else in the base controller.
 */
using Pulse;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game81TotalWinController : TotalWinController
    {
        public Game81TotalWinController(ITotalWinView buttonView, ServiceContainer container) :
            base(buttonView, container)
        {    
        }

        /// <summary>
        /// Passing this controller lets the listener call back into the controller that owns it.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // Replaces the base listener with the game-specific total win listener.
            StateMachineListener = new Game81TotalWinMachineListener(container, this);
        }
    }
}
