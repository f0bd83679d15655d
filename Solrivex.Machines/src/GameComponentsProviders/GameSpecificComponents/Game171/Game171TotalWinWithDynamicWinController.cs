/*
 * Game171 total-win controller that passes fixed false and true flags to the base
 * TotalWinController and installs a Game171 state machine listener bound to this controller.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game171
{
    public class Game171TotalWinWithDynamicWinController : TotalWinController
    {

        public Game171TotalWinWithDynamicWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game, false, true)
        {


        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game171TotalWinWithDynamicWinMachineListener(container, this);
        }
    }
}
