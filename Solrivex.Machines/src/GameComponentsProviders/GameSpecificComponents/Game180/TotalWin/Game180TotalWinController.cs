/*
 * Game-specific total-win controller that passes fixed true and false flags to the base
 * constructor and swaps in a Game180TotalWinMachineListener bound to this controller as its state
 * machine listener.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.TotalWin
{
    public class Game180TotalWinController : TotalWinController
    {
        public Game180TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false) 
            : base(buttonView, container, waysCount, isMatch3Game, true, false)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game180TotalWinMachineListener(container, this);
        }
    }
}
