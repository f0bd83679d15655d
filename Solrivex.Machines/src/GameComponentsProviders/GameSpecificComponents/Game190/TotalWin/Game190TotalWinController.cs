/*
 * Total-win controller that keeps the base behaviour but installs this game's state machine
 * listener.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.TotalWin
{
    public class Game190TotalWinController : TotalWinController
    {
        public Game190TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0,
           bool isMatch3Game = false, bool isNeedLinesText = true, bool isNeedWaysCount = true)
           : base(buttonView, container, waysCount, isMatch3Game, isNeedLinesText, isNeedWaysCount)
        {
        }

        /// <summary>
        /// Overrides the hook to create the game-specific listener bound to this controller.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game190StateMachineListener(container, this);
        }
    }
}
