/*
 * Extends the footer total win controller with a ways-per-reel setter and a game-specific state
 * machine listener.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    public class Game148TotalWinController : TotalWinController
    {
        public Game148TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0,
            bool isMatch3Game = false) : base(buttonView, container, waysCount, isMatch3Game)
        {
        }

        /// <summary>
        /// Forwards the count to the view, with the view state defaulting to "ways_count".
        /// </summary>
        public void SetWaysPerReelCount(int count, string totalWinState = "ways_count")
        {
            View.SetLinesWays(count, totalWinState);
        }

        /// <summary>
        /// Supplies the game's own listener, constructed with this controller instance.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game148TotalWinMachineListener(container, this);
        }
    }
}
