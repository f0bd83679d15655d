/*
 * Updates the footer's total-win display as the slot's state machine moves through win lines, free
 * spins and bonus entry. Each override reads the current spin response and picks a figure to pass
 * to the shared total-win controller. Respin progress comes from the state machine's current
 * response and cascade progress from the spin being handled, and the two together decide whether a
 * round win, the first win or the whole total is shown. Free-spin callbacks add to the running
 * total, with a jackpot correction, instead of replacing it.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    class Game135TotalWinMachineListener : TotalWinMachineListener
    {
        public Game135TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The respin data is read from the state machine's current response, not from the spin
            // passed in.
            var rg = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (rg != null && !rg.RespinStarted)
            {
                if (!rg.RespinStarted)
                {
                    // Outside free spins, or on the spin that starts them, only the first respin
                    // win is shown; later free spins add to the running total instead.
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(rg.FirstWin, 600);
                    }
                    else
                    {
                        // Subtracts the wins of rounds not yet played from the free-spin total;
                        // e.g. a total of 100 with round wins 5, 10 and 20 and a counter of 1
                        // gives 100 - 30 = 70.
                        Double wins = current.FreeSpinsInfo.TotalWin.Value - rg.Groups.Skip(rg.RespinCounter).Sum(round => round.RoundWin);
                        _totalWinController.AddTotalWin(wins, rg.FirstWin, 600);
                    }
                }
                else if (rg.RespinCounter < rg.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(rg.CurrentRound.RoundWin, 600);
                    }
                }
            }

            var cv = current.AdditionalData as InternalCollapsingSpecGroup;

            if (cv != null)
            {
                // Once the counter has reached the group count, every cascade has resolved, so the
                // whole spin total is shown instead of the latest round's win.
                if (cv.CollapsingCounter == cv.Groups.Count)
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
                        _totalWinController.ShowTotalWin(cv.CurrentRound.RoundWin, 600);
                    }
                }
            }
            else if (rg == null || (rg.RespinStarted && rg.RespinCounter == rg.Groups.Count && _respinShowWinProvider == null))
            {
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    if (rg != null)
                    {
                        // Takes the first respin win off the spin total, so a total of 80 with a
                        // first win of 30 passes 50.
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin - rg.FirstWin, 600);
                    }
                    else
                    {
                        var incPrizeJackpotgroups = current.SpecialSymbolGroups?.Where(x => x.Type == "IncPrize")?.ToList();
                        var nextWinJackpotgroups = current.SpecialSymbolGroups?.Where(x => x.Type == "NextWin")?.ToList();
                        // With no IncPrize jackpot, or one worth zero, the plain spin total is
                        // added. Otherwise the spin total is reduced by the NextWin jackpot minus
                        // the IncPrize jackpot: 50 - (30 - 10) = 30.
                        if (incPrizeJackpotgroups == null || incPrizeJackpotgroups.Count == 0 || (incPrizeJackpotgroups.FirstOrDefault().TotalJackPotWin ?? 0) == 0)
                            _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                        else
                            _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin - ((nextWinJackpotgroups.FirstOrDefault().TotalJackPotWin ?? 0) - (incPrizeJackpotgroups.FirstOrDefault().TotalJackPotWin ?? 0)), 600);
                    }
                }
                else
                {
                    _totalWinController.ShowTotalWin(current.TotalWin, 600);
                }
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            var cv = current.AdditionalData as InternalCollapsingSpecGroup;
            if (cv == null)
            {
                // Skips the "freeRespin" mode and group switches within "free" or
                // "freeSpinsMermaidMap", so a total is added only when a free-spin group really
                // ends.
                if (current.IsFreeSpins && current.FreeSpinsInfo.Name != "freeRespin" && (current.FreeSpinsInfo.Name != "free" || current.FreeSpinsInfo.Event != "groupSwitched") && (current.FreeSpinsInfo.Name != "freeSpinsMermaidMap" || current.FreeSpinsInfo.Event != "groupSwitched"))
                {
                    var incPrizeJackpotgroups = current.SpecialSymbolGroups?.Where(x => x.Type == "IncPrize")?.ToList();
                    var nextWinJackpotgroups = current.SpecialSymbolGroups?.Where(x => x.Type == "NextWin")?.ToList();
                    if (incPrizeJackpotgroups == null || incPrizeJackpotgroups.Count == 0 || (incPrizeJackpotgroups.FirstOrDefault().TotalJackPotWin ?? 0) == 0)
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                    else
                        _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin - ((nextWinJackpotgroups.FirstOrDefault().TotalJackPotWin ?? 0) - (incPrizeJackpotgroups.FirstOrDefault().TotalJackPotWin ?? 0)), 600);
                }
            }
        }

        public override void OnBeginFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
        {
            // The view is hidden only when free spins start, or on a switch from "freeRespin" back
            // to "freeSpinsMermaidMap"; the win state is reset in every case.
            if (current.IsFreeSpins && (current.FreeSpinsInfo.Event == "started" || (current.FreeSpinsInfo.Event == "groupSwitched" && current.FreeSpinsInfo.Name == "freeSpinsMermaidMap" && previous.FreeSpinsInfo.Name == "freeRespin")))
            {
                _totalWinController.HideView();
            }
            _totalWinController.ResetWinState();
        }

        public override void OnBeginBonusEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ShowTotalWin(current.TotalWin, 600);
        }
    }
}
