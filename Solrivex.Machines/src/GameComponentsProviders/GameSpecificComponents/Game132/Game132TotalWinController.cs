/*
 * Total-win controller that passes fixed options (0, false, true, true) to TotalWinController and
 * installs the Game132 state-machine listener.
 */
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using ReelEngine.GameStateMachine;
using Solrivex.Machines.Slots.Common.Footer.Listeners;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game132
{
	internal class Game132TotalWinController : TotalWinController
	{
		public Game132TotalWinController(ITotalWinView buttonView, ServiceContainer container) : base(buttonView, container, 0, false, true, true)
		{
		}

		/// <summary>
		/// Replaces the base listener so win amounts are chosen by Game132TotalWinMachineListener.
		/// </summary>
		protected override void InitStateMachineListener(ServiceContainer container)
		{
			StateMachineListener = new Game132TotalWinMachineListener(container, this);
		}
	}
}
