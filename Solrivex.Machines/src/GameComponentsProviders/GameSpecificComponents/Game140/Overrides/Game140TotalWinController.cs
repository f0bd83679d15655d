/*
 * Adapts the common total-win footer controller for this game. It passes two fixed true flags to
 * the base constructor and replaces the state machine listener with
 * Game140TotalWinMachineListener, which receives the container and this controller.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
	using Solrivex.Machines.Slots.Common.Footer.Controllers;
	using Solrivex.Machines.Slots.Common.Footer.Views;
	using Pulse;
	using reelengine.pcl.src.GameComponents;

	public class Game140TotalWinController : TotalWinController
	{
		public Game140TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false) : base(buttonView, container,waysCount, isMatch3Game, true, true) { }

		protected override void InitStateMachineListener(ServiceContainer container) => this.StateMachineListener = new Game140TotalWinMachineListener(container, this);
	}
}
