/*
 * Footer total win controller that shows a fixed one-line feature text and uses a total win
 * listener with dynamic win support.
 */
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    public class Game157TotalWinController : TotalWinController
    {
        public Game157TotalWinController(Common.Footer.Views.ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false)
			: base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
            // Set once, when the controller is built, under the feature key.
            View.SetFeatureText("PLAYING 1 LINE", "feature");
        }

		protected override void InitStateMachineListener(ServiceContainer container)
		{
			// Installs TotalWinWithDynamicWinMachineListener for this controller in place of the
			// base listener.
			StateMachineListener = new TotalWinWithDynamicWinMachineListener(container, this);
		}
	}
}
