/*
 * Game174 total-win footer controller whose state-machine listener shows the total win when
 * regular spins are entered.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.TotalWin
{
	internal class Game174TotalWinController : TotalWinController
	{
		public Game174TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false, bool isNeedLinesText = true) : base(buttonView, container, waysCount, isMatch3Game, isNeedLinesText)
		{ }

		/// <summary>
		/// Replaces the base listener with the Game174 one, so the rule in OnRegularSpinsEntered
		/// decides when the total win is shown.
		/// </summary>
		protected override void InitStateMachineListener(ServiceContainer container)
		{
			StateMachineListener = new Game174StateMachineListener(container, this);
		}
	}

	internal class Game174StateMachineListener : TotalWinMachineListener
	{
		public Game174StateMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
		{ }

		public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
		{
			// Shown only outside free spins and when the win is at least 1; for example, 0.5 shows
			// nothing. 600 is passed as ShowTotalWin's second argument, and the base handler is
			// not called.
			if (!current.IsFreeSpins && current.TotalWin >= 1d)
				_totalWinController.ShowTotalWin(current.TotalWin, 600);
		}
	}
}
