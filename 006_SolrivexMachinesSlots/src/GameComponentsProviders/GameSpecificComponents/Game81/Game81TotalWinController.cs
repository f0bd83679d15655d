using Pulse;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using SolveZaMachines.Slots.GameComponentsProviders.GameSpecificComponents.Game60.TotalWin.MachineState.Listeners;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    /// <summary>
    /// Total win controller that shows the win immediately with no count-up or decrease, from the
    /// response, and only when the win is positive.
    /// </summary>
    public class Game81TotalWinController : TotalWinController
    {
        public Game81TotalWinController(ITotalWinView buttonView, ServiceContainer container) :
            base(buttonView, container, animWinIntervalTime: 0, decreaseWin: false, animateResponseWin: true, onlyPositiveWin: true)
        {    
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // Replaces the base listener with the game-specific total win listener.
            StateMachineListener = new Game81TotalWinMachineListener(container, this);
        }
    }
}
