/*
 * Chooses the footer's total-win figure when spins end, regular spins begin, or short win lines
 * play. Jackpot amounts are the summed TotalJackPotWin of "WinLineSumWin" special symbol groups.
 * During free spins, AddTotalWin passes a base total plus an amount. Otherwise ShowTotalWin sets
 * one figure. Respin data and collapsing data on the response switch which win figures are used.
 */
using System.Linq;
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Controllers;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game126
{
	internal class Game126TotalWinMachineListener : TotalWinMachineListener
	{
	    public Game126TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
	    { }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A null group list yields 0 instead of throwing.
            var totalJackPotWins = current.SpecialSymbolGroups?
                .Where(x => x.Type == "WinLineSumWin")
                .Sum(arg => arg.TotalJackPotWin) ?? 0;

            var addData = current.AdditionalData as InternalCollapsingSpecGroup;
            
            // Responses that carry collapsing data get no update when free spins end.
            if (addData == null)
            {
                // Removes the spin's non-jackpot win from the free-spin total. For example, with
                // total 500, spin win 80 and jackpot 30, this passes 450 and 30.
                var totalWin = current.FreeSpinsInfo.TotalWin.Value - (current.TotalWin - totalJackPotWins);
                _totalWinController.AddTotalWin(totalWin, totalJackPotWins, 600);
            }
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
	    {
	        var totalJackPotWins = current.SpecialSymbolGroups?
	            .Where(x => x.Type == "WinLineSumWin")
	            .Sum(arg => arg.TotalJackPotWin) ?? 0;
	        
            // During free spins, entering regular spins leaves the display alone.
            if (!current.IsFreeSpins)
            {
                _totalWinController.ShowTotalWin(totalJackPotWins, 600);
            }
	    }
		
		public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
	    {        
	        // The respin data comes from the state machine's current response, not from the
	        // current argument.
	        var respinAdditionalData = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

	        // Before a respin starts, its first win is shown. In running free spins, it is added
	        // onto the free-spin total without the later rounds.
	        if (respinAdditionalData != null && !respinAdditionalData.RespinStarted)
	        {
	            if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
	            {
	                _totalWinController.ShowTotalWin(respinAdditionalData.FirstWin, 600);
	            }
	            else
	            {
	                // Skips the first RespinCounter rounds and subtracts the rest. For example,
	                // with round wins 20, 10 and 5, a counter of 1 and a total of 200, the result
	                // is 200 - 15 = 185.
	                var totalWin = current.FreeSpinsInfo.TotalWin.Value - respinAdditionalData
	                                   .Groups
	                                   .Skip(respinAdditionalData.RespinCounter)
	                                   .Sum(round => round.RoundWin);

	                _totalWinController.AddTotalWin(totalWin, respinAdditionalData.FirstWin, 600);
	            }
	        }

	        var baseAdditionalData = current.AdditionalData as InternalCollapsingSpecGroup;

            if (baseAdditionalData != null)
            {
                // Once every collapse round is counted, the whole spin win is shown. Before that,
                // only the current round's win is shown. Running free spins get neither.
                if (baseAdditionalData.CollapsingCounter == baseAdditionalData.Groups.Count)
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
                        _totalWinController.ShowTotalWin(baseAdditionalData.CurrentRound.RoundWin, 600);
                    }
                }
            }
            else
            {
                // This runs only without respin data, or when the respin has finished all its
                // groups and _respinShowWinProvider is null.
                if (respinAdditionalData == null
                    || (respinAdditionalData.RespinStarted && respinAdditionalData.RespinCounter == respinAdditionalData.Groups.Count
                        && _respinShowWinProvider == null))
                {
                    // In running free spins, the spin's win is added onto the total. At free-spin
                    // start or outside free spins, only the jackpot sum is shown.
                    if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                    {
                        if (respinAdditionalData != null)
                        {
                            // With respin data, the full free-spin total is passed with the spin
                            // win minus the respin's first win.
                            _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin - respinAdditionalData.FirstWin, 600);
                        }
                        else
                        {
                            var totalJackPotWins = current.SpecialSymbolGroups?
                                .Where(x => x.Type == "WinLineSumWin")
                                .Sum(arg => arg.TotalJackPotWin) ?? 0;
                            var totalWin = current.FreeSpinsInfo.TotalWin.Value - (current.TotalWin - totalJackPotWins);
                            _totalWinController.AddTotalWin(totalWin, totalJackPotWins, 600);
                        }
                    }
                    else
                    {
                        var totalJackPotWins = current.SpecialSymbolGroups?
                            .Where(x => x.Type == "WinLineSumWin")
                            .Sum(arg => arg.TotalJackPotWin) ?? 0;
                       
                        _totalWinController.ShowTotalWin(totalJackPotWins, 600);
                    }
                }
            }
        }
	}
}
