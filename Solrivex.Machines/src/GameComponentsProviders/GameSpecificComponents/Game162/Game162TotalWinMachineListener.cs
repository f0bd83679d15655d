/*
 * Decides what the footer's total win display shows as a spin passes through collapse, short win
 * lines, scatter and free-spin states. Each handler casts AdditionalData to a collapsing or respin
 * group and calls AddTotalWin, AddCurrentWin or ShowTotalWin, always with 600 as the last
 * argument. A free-spin response whose event is "started" is treated like the base game. The
 * ScatterWin group's TotalJackPotWin is subtracted from collapse wins at short win lines and
 * passed separately at begin scatter.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using ReelEngine.NetAPI;
using Pulse;
using ISpinResponse = ReelEngine.NetAPI.ISpinResponse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
	internal class Game162TotalWinMachineListener : TotalWinMachineListener
	{
		public Game162TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
		{
		}

		/// <summary>
		/// Only collapsing responses update anything. Outside free spins, the handler sends the
		/// running sum of round wins up to CollapsingCounter and that round's own win: RoundWins
		/// 10, 20, 5 at counter 1 give 30 and 20. In free spins, the first value is the free-spin
		/// total minus this spin's win plus the scatter jackpot, and the second is the running
		/// round sum.
		/// </summary>
		protected override void OnCollapseStateEntered(ISpinResponse current, ISpinResponse previous)
		{
			var specGroup = current.AdditionalData as InternalCollapsingSpecGroup;
			if (specGroup != null)
			{
				// Any is checked first, so FirstOrDefault cannot return null before
				// TotalJackPotWin is read.
				var totalWin = (specGroup.CurrentRound.SpecialSymbolGroups == null ||
				                !specGroup.CurrentRound.SpecialSymbolGroups.Any(g => g.Type == "ScatterWin"))
					? 0
					: specGroup.CurrentRound.SpecialSymbolGroups
						.FirstOrDefault(g => g.Type == "ScatterWin")
						.TotalJackPotWin.Value;
				if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
				{
					var roundsTotalWin = specGroup.Groups.Take(specGroup.CollapsingCounter + 1)
						.Sum(round => round.RoundWin);
					// Indexing Groups requires CollapsingCounter to be below Groups.Count in this
					// state.
					var roundTotalWin = specGroup.Groups[specGroup.CollapsingCounter].RoundWin;
					_totalWinController.AddTotalWin(roundsTotalWin, roundTotalWin, 600);
				}
				else
				{
					var subtotal = (current.FreeSpinsInfo.TotalWin.Value - current.TotalWin + totalWin);
					var roundTotalWin = specGroup.Groups.Take(specGroup.CollapsingCounter + 1)
						.Sum(round => round.RoundWin);
					_totalWinController.AddCurrentWin(subtotal, roundTotalWin, 600);
				}
			}
		}

		/// <summary>
		/// Takes the scatter jackpot and the multiplier from the last group, treating a zero
		/// multiplier as 1 so the division is never by zero. In the base game, TotalWin 300 with
		/// multiplier 3 and jackpot 50 sends 100 and 50; with no jackpot, only a continuing free
		/// spin gets an update.
		/// </summary>
		public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
		{
			var specGroup = current.AdditionalData as InternalCollapsingSpecGroup;
			var totalWin = (specGroup == null
			                || specGroup.Groups.Last().SpecialSymbolGroups == null
			                || !specGroup.Groups.Last().SpecialSymbolGroups.Any(g => g.Type == "ScatterWin"))
				? 0
				: specGroup.Groups.Last().SpecialSymbolGroups
					.FirstOrDefault(g => g.Type == "ScatterWin")
					.TotalJackPotWin.Value;
			var scatterMulti = specGroup != null && specGroup.Groups.LastOrDefault().Multiplier != 0
				? specGroup.Groups.LastOrDefault().Multiplier
				: 1;
			if (totalWin != 0)
			{
				if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
				{
					//.. фриспины
					_totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin +
					                     current.TotalWin / scatterMulti, totalWin, 600);
				}
				else
				{
					//..базовая игра
					_totalWinController.AddTotalWin(current.TotalWin / scatterMulti, totalWin, 600);
				}
			}
			else if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
				_totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
		}

		/// <summary>
		/// A continuing free spin adds its win onto the free-spin total, or just shows that total
		/// when it won nothing; otherwise the spin's own total is shown.
		/// </summary>
		public override void OnScatterEntered(ISpinResponse current, ISpinResponse previous)
		{
			if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
			{
				//продолжение фриспинов
				if (current.TotalWin > 0)
					_totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin,
						600);
				else
					_totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
			}
			else
			{
				//базовая игра
				_totalWinController.ShowTotalWin(current.TotalWin, 600);
			}
		}

		public override void OnBonusExited(ISpinResponse current, ISpinResponse previous)
		{
		}

		public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
		{
			if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
			{
				_totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin,
					600);
			}
		}

		public override void OnScatterExited(ISpinResponse current, ISpinResponse previous)
		{
		}

		/// <summary>
		/// Before respins start, the base game shows FirstWin. In free spins, the first value is
		/// the free-spin total minus the rounds from RespinCounter on, so a total of 400 with
		/// rounds 50, 30, 20 at counter 1 gives 350.
		/// </summary>
		public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
		{
			if (current.IsScatter)
				return;

			var respinSpecGroup = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
			if (respinSpecGroup != null && !respinSpecGroup.RespinStarted)
			{
				if (!respinSpecGroup.RespinStarted)
				{
					if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
					{
						_totalWinController.ShowTotalWin(respinSpecGroup.FirstWin, 600);
					}
					else
					{
						var subtotal = current.FreeSpinsInfo.TotalWin.Value -
						               respinSpecGroup.Groups.Skip(respinSpecGroup.RespinCounter).Sum(round => round.RoundWin);
						_totalWinController.AddTotalWin(subtotal, respinSpecGroup.FirstWin, 600);
					}
				}
				else if (respinSpecGroup.RespinCounter < respinSpecGroup.Groups.Count)
				{
					if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
					{
						_totalWinController.ShowTotalWin(respinSpecGroup.CurrentRound.RoundWin, 600);
					}
				}
			}


			// Outside free spins, the last collapse shows the spin total and earlier collapses
			// show the current round's win, each minus the scatter jackpot: 120 with a jackpot of
			// 20 shows 100.
			if (current.AdditionalData is InternalCollapsingSpecGroup specGroup)
			{
				var totalWin = (specGroup.Groups.Last().SpecialSymbolGroups == null ||
				                !specGroup.Groups.Last().SpecialSymbolGroups.Any(g => g.Type == "ScatterWin"))
					? 0
					: specGroup.Groups.Last().SpecialSymbolGroups
						.FirstOrDefault(g => g.Type == "ScatterWin")
						.TotalJackPotWin.Value;
				if (specGroup.CollapsingCounter == specGroup.Groups.Count)
				{
					//последний коллапс
					if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
					{
						_totalWinController.ShowTotalWin(current.TotalWin - totalWin, 600);
					}
				}
				else
				{
					//любой промежуточный коллапс
					if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
					{
						_totalWinController.ShowTotalWin(specGroup.CurrentRound.RoundWin - totalWin,
							600);
					}
				}
			}
			else if (respinSpecGroup == null || 
			         respinSpecGroup.RespinStarted && 
			         respinSpecGroup.RespinCounter == respinSpecGroup.Groups.Count && 
			         _respinShowWinProvider == null)
			{
				//проигрыш showTotalWin, если нет коллапсов и нет респинов или респины отыграны, но они не засчитывают
				if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started") //если в фриспинах
				{
					if (respinSpecGroup != null)
					{
						_totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value,
							current.TotalWin - respinSpecGroup.FirstWin, 600);
					}
					else
					{
						_totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin,
							600);
					}
				}
				else
				{
					_totalWinController.ShowTotalWin(current.TotalWin, 600);
				}
			}
		}
	}
}
