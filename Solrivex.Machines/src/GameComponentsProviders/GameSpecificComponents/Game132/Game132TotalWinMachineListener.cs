/*
 * Updates the footer total win as the game state machine enters free-spin, regular-spin and
 * short-win-line states. Each handler picks amounts from the response's free-spin total, a
 * "JackPotWin" group, or the AdditionalData type (multi-spin, respin or collapsing groups) and
 * calls ShowTotalWin or AddTotalWin with 600.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game132
{
	internal class Game132TotalWinMachineListener : TotalWinMachineListener
	{
		public Game132TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
		{

		}

        /// <summary>
        /// Skipped on the "started" event; afterwards the free-spin running total is passed
        /// together with this spin's TotalWin.
        /// </summary>
        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
			if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
			{
				_totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
			}
		}

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
		{
			if(!current.IsFreeSpins)
			{
				InternalMultiSpinGroup addData = current.AdditionalData as InternalMultiSpinGroup;
				// E.g. TotalWin 150 with a jackpot of 100 calls AddTotalWin(150, 100); when they
				// are equal the AdditionalData branch runs instead, and nothing is shown if
				// AdditionalData is not an InternalMultiSpinGroup.
				var jackpotGroup = current.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "JackPotWin");

				if (jackpotGroup != null && current.TotalWin - jackpotGroup.TotalJackPotWin.GetValueOrDefault() != 0)
					_totalWinController.AddTotalWin(current.TotalWin, jackpotGroup.TotalJackPotWin.GetValueOrDefault(), 600);
				else
				{
					if (addData != null)
                    {
						if (addData.Groups == null)
						{
							_totalWinController.ShowTotalWin(current.TotalWin, 600);
						}
						else
						{
							double groupsWin = addData.Groups.Sum(x => x.TotalWin);
							// The first win excludes the group wins, e.g. TotalWin 90 with groups
							// 30 and 20 gives 40; it is shown directly if it equals FirstWin,
							// otherwise added from FirstWin.
							double firstWin = current.TotalWin - groupsWin;

							if (firstWin - addData.FirstWin != 0)
								_totalWinController.AddTotalWin(firstWin, addData.FirstWin, 600);
							else
								_totalWinController.ShowTotalWin(firstWin, 600);
						}
					}
				}
			}
		}

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {			
			// Respin data is read from the state machine's current response, while the other
			// branches read current.
			InternalRespinSpecGroup addData = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

			if (addData != null && !addData.RespinStarted)
			{
				if (!addData.RespinStarted)
				{
					if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
					{
						_totalWinController.ShowTotalWin(addData.FirstWin, 600);
					}
					else
					{
						// Wins of rounds from RespinCounter onward are removed from the free-spin
						// total, e.g. total 500, round wins 10, 20, 30 and counter 1 give 500 − 50
						// = 450.
						double fs_win = current.FreeSpinsInfo.TotalWin.Value - addData.Groups.Skip(addData.RespinCounter).Sum(round => round.RoundWin);

						_totalWinController.AddTotalWin(fs_win, addData.FirstWin, 600);
					}
				}
				else if (addData.RespinCounter < addData.Groups.Count)
				{
					if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
					{
						_totalWinController.ShowTotalWin(addData.CurrentRound.RoundWin, 600);
					}
				}
			}

			InternalCollapsingSpecGroup collInternalRespinGroups = current.AdditionalData as InternalCollapsingSpecGroup;

			if (collInternalRespinGroups != null)
			{
				// While collapses remain, only the current round's win is shown; after the last
				// collapse the full TotalWin is shown, in both cases only outside running free
				// spins.
				if (collInternalRespinGroups.CollapsingCounter == collInternalRespinGroups.Groups.Count)
				{
					if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
					{
						_totalWinController.ShowTotalWin(current.TotalWin, 600);
					}
				}
				else
				{
					if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
					{
						_totalWinController.ShowTotalWin(collInternalRespinGroups.CurrentRound.RoundWin, 600);
					}
				}
			}
			else if (addData == null || (addData.RespinStarted && addData.RespinCounter == addData.Groups.Count && _respinShowWinProvider == null))
			{
				// When AdditionalData is not an InternalMultiSpinGroup, the spin is handled as one
				// without groups.
				InternalMultiSpinGroup addData1 = current.AdditionalData as InternalMultiSpinGroup;

				// Without groups, running free spins add from the free-spin total, subtracting the
				// respin FirstWin from TotalWin when respin data exists; otherwise TotalWin is
				// shown, and the method returns.
				if (addData1?.Groups == null)
				{
					if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
					{
						if (addData != null)
						{
							_totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin - addData.FirstWin, 600);
						}
						else
						{
							_totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
						}
					}
					else
					{
						_totalWinController.ShowTotalWin(current.TotalWin, 600);
					}

					return;
				}

				if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
				{
					double groupsWin = addData1.Groups.Sum(x => x.TotalWin);
					double firstWin = current.TotalWin - groupsWin;

					// Equals the free-spin total minus the group wins, e.g. total 300, TotalWin 90
					// and groups 50 give firstWin 40 and 300 − 90 + 40 = 250.
					_totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin + firstWin,
						addData1.FirstWin, 600);
				}
				else
				{
					// Same first-win rule as in OnRegularSpinsEntered.
					double groupsWin = addData1.Groups.Sum(x => x.TotalWin);
					double firstWin = current.TotalWin - groupsWin;

					if (firstWin - addData1.FirstWin != 0)
						_totalWinController.AddTotalWin(firstWin, addData1.FirstWin, 600);
					else
						_totalWinController.ShowTotalWin(firstWin, 600);
				}
			}
		}
    }
}
