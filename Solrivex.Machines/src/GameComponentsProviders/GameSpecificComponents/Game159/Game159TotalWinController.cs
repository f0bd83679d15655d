/*
 * Footer total-win controller for Game159. It passes two extra true flags to the base, exposes a
 * setter for the ways label on the view, and installs the Game159 state listener that decides when
 * and how the win is shown.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public class Game159TotalWinController : TotalWinController
    {
        public Game159TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {

        }

        public void SetWaysPerReelCount(int count, string totalWinState = "ways_count")
        {
            View.SetLinesWays(count, totalWinState);
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game159TotalWinMachineListener(container, this);
        }
    }
}
