/*
 * Extends the total-win footer controller so the game can set the lines/ways count on its view
 * without the state handling, and plugs in a Game164 state-machine listener.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    public class Game164TotalWinController : TotalWinController
    {
        public Game164TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0,
            bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game)
        {
        }

        public void SetWaysCountWithoutState(int waysCount)
        {
            // Passes the count straight to the view.
            View.SetLinesWaysWithoutState(waysCount);
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // The listener is given this controller so it can act on it.
            StateMachineListener = new Game164TotalWinMachineListener(container, this);
        }
    }
}
