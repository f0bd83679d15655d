/*
 * Footer total-win controller for this game that passes fixed settings to its base and installs a
 * game-specific state machine listener.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    public class Game94TotalWinController : TotalWinController
    {
        public Game94TotalWinController(ITotalWinView buttonView, ServiceContainer container)
            : base(buttonView, container, 0, false, true, true)
        { }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // The listener is handed this controller instance.
            StateMachineListener = new Game94TotalWinMachineListener(container, this);
        }
    }
}
