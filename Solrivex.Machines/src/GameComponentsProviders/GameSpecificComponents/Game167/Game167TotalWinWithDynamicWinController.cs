/*
 * Total-win controller that uses the base footer behaviour. It swaps in the game's state-machine
 * listener, which decides what win figures the footer shows at each state.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167
{
    public class Game167TotalWinWithDynamicWinController : TotalWinController
    {
        public Game167TotalWinWithDynamicWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // The listener receives this controller so its hooks can call ShowTotalWin,
            // AddTotalWin and AddCurrentWin on it.
            StateMachineListener = new Game167TotalWinWithDynamicWinMachineListener(container, this);
        }
    }
}
