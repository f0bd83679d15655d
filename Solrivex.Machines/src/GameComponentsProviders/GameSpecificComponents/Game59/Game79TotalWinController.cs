/*
 * Adapts the shared total-win controller for one game: it fixes the base constructor's extra
 * arguments and installs a game-specific state machine listener that is handed this controller.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game79TotalWinController : TotalWinController
    {
        /// <summary>
        /// The base receives fixed values here, so callers supply only the view and the container.
        /// </summary>
        public Game79TotalWinController(ITotalWinView buttonView, ServiceContainer container) : base(buttonView, container, 0, false, true, true)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game79TotalWinMachineListener(container, this);
        }
    }
}
