/*
 * Total win controller for Game162 that passes true as the base constructor's final argument and
 * installs Game162TotalWinMachineListener as its state machine listener, so that listener's rules
 * decide what the footer shows.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
	public class Game162TotalWinController : TotalWinController
	{
		public Game162TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false, bool isNeedLines = false) : base(buttonView, container, waysCount, isMatch3Game, isNeedLines, true)
		{
		}

		protected override void InitStateMachineListener(ServiceContainer container)
		{
			StateMachineListener = new Game162TotalWinMachineListener(container, this);
		}
	}
}
