/*
 * Sets up this game's total-win display. The base controller gets a fixed true final argument, the
 * view gets a fixed feature caption, and the game's own state-machine listener is supplied.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.ComponentOverrides
{
    public class Game147TotalWinController : TotalWinController
    {

        public Game147TotalWinController(ITotalWinView buttonView, ServiceContainer container, 
            int waysCount = 0, bool isMatch3Game = false) 
            : base(buttonView, container, waysCount, isMatch3Game, true)
        {
            // Fixed caption shown in the total-win view for feature wins.
            View.SetFeatureText("PLAYING CONNECTING PAYS");
        }
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // Passes this controller so the listener's spin-event handlers can show, add to, hide
            // and reset its win display.
            StateMachineListener = new Game147TotalWinMachineListener(container, this);
        }
    }
}
