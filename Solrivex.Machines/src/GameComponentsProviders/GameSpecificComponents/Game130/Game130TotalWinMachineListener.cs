/*
 * Sets the footer total-win display at each spin-state phase, choosing whether to show a flat
 * amount, add a win on top of a base, or hide the view, always passing 600 as the last argument.
 * During free spins past the "started" event, the base is the free-spin total minus this spin's
 * win, and the new win is added to it. Outside that case a single amount is shown. The win-line
 * and end-animation phases compute their amounts from the response's special symbol groups.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;
using System;
using System.Linq;
using Pulse.Events;
using ReelEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
	internal class Game130TotalWinMachineListener : TotalWinMachineListener
	{
		public Game130TotalWinMachineListener( ServiceContainer container, ITotalWinController totalWinController ) : base(container, totalWinController)
		{
		}

		public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
		{
			// The free-spin total is shown only when AdditionalData is not an
			// InternalCollapsingSpecGroup; otherwise this phase shows nothing.
			var resp = current.AdditionalData as InternalCollapsingSpecGroup;
			if (resp == null)
			{
				_totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
			}
		}

		public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
		{
			base.OnRegularSpinsEntered(current, previous);
		}

		public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
		{
			if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
			{
				// Example: free-spin total 50 and spin win 10 give base 40 with 10 added.
				_totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin, current.TotalWin, 600);
			}
			else if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" && current.FreeSpinReBuyInfo != null)
			{
				// A free-spin round that has just started with rebuy info hides the view instead
				// of showing a win.
				_totalWinController.HideView();
			}
			else
			{
				_totalWinController.ShowTotalWin(current.TotalWin, 600);
			}
		}

		public override void OnShortWinLinesExited(ISpinResponse current, ISpinResponse previousResponse)
		{
			if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
			{
				_totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
			}
			else
			{
				_totalWinController.ShowTotalWin(current.TotalWin, 600);
			}
		}

		public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
		{
			var prev = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

			// Win-line sums and jackpot wins are both read from TotalJackPotWin; e.g. line-sum
			// groups of 5 and 3 plus a jackpot of 20 give 28, and null groups give 0.
			double totalWin = current.SpecialSymbolGroups?.Where(arg => arg.Type == "WinLineSumWin").Sum(arg => arg.TotalJackPotWin) ?? 0;

			totalWin += current.SpecialSymbolGroups?.Where(arg => arg.Type == "JackPotWin").Sum(arg => arg.TotalJackPotWin) ?? 0;
			
			if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
			{
				_totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin, totalWin, 600);
			}
			else
			{
				_totalWinController.ShowTotalWin(totalWin, 600);
			}
		}

		protected override void OnEndAnimationEntered(ISpinResponse curResponse, ISpinResponse prevResponse)
		{
			if (!curResponse.IsFreeSpins)
				return;

			double totalJackPotWin = curResponse.SpecialSymbolGroups?.Where(arg => arg.Type == "JackPotWin").Sum(arg => arg.TotalJackPotWin) ?? 0.0;

			// Amounts below 0.1 in magnitude count as no jackpot, leaving the display unchanged.
			if (Math.Abs(totalJackPotWin) < 0.1)
				return;

			// Past "started", the jackpot is added on top of the free-spin total less this spin's
			// win.
			if (curResponse.IsFreeSpins && curResponse.FreeSpinsInfo.Event != "started")
			{
				_totalWinController.AddCurrentWin(curResponse.FreeSpinsInfo.TotalWin.Value - curResponse.TotalWin, totalJackPotWin, 600);
			}
			else
			{
				_totalWinController.ShowTotalWin(totalJackPotWin, 600);
			}
		}
	}
}
