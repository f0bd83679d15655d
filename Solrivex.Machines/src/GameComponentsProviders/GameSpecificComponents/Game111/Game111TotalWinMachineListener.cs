/*
 * Drives the footer total-win display for Game111 by reacting to state-machine stages with the
 * current and previous spin responses. Free-spin rounds named "freeRespin" get their own handling:
 * totals there combine the first "ReelPrizeWinSum" group's jackpot amount with the free-spin
 * total, and at stop time the reel-prize jackpots of non-"FS" groups are passed alongside. Other
 * free-spin rounds are shown, added to, hidden or reset at their begin, popup, acceleration and
 * end stages. All updates go through the controller held by the base class, each passing 600 as
 * the last argument.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    internal class Game111TotalWinMachineListener : TotalWinMachineListener
    {
        public Game111TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
        }

        /// <summary>
        /// Shows a total only when entering a freeRespin round that carries a ReelPrizeWinSum
        /// group; for example, a sum jackpot of 50 and a free-spin total of 120 show 170. In every
        /// other case nothing is shown.
        /// </summary>
        public override void OnInitEntered(ISpinResponse current, ISpinResponse previous)
        {
            var reelPrizeWins = current.SpecialSymbolGroups?.Where(g => g.Type == "ReelPrizeWin")
                .ToList();
            var reelPrizeWinSum = current.SpecialSymbolGroups?
                .Where(g => g.Type == "ReelPrizeWinSum")
                .ToList();

            if (current.FreeSpinsInfo != null &&
                current.FreeSpinsInfo.Name == "freeRespin" &&
                reelPrizeWinSum != null && reelPrizeWinSum?.Any() == true)
            {
                _totalWinController.ShowTotalWin(
                    reelPrizeWinSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() +
                    current.FreeSpinsInfo.TotalWin.GetValueOrDefault(),
                    600);
            }
        }

        /// <summary>
        /// Shows the same total as at init and also halts any running accelerate actions; outside
        /// that case it shows the plain free-spin total, which needs FreeSpinsInfo and its TotalWin
        /// to be set.
        /// </summary>
        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            var reelPrizeWins = current.SpecialSymbolGroups?.Where(g => g.Type == "ReelPrizeWin")
                .ToList();
            var reelPrizeWinSum = current.SpecialSymbolGroups?
                .Where(g => g.Type == "ReelPrizeWinSum")
                .ToList();

            if (current.FreeSpinsInfo != null &&
                current.FreeSpinsInfo.Name == "freeRespin" &&
                reelPrizeWinSum != null && reelPrizeWinSum?.Any() == true)
            {
                _totalWinController.ShowTotalWin(reelPrizeWinSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() +
                                                 current.FreeSpinsInfo.TotalWin.GetValueOrDefault(),
                    600);
                _totalWinController.StopActionsOnAccelerate();
            }
            else
            {
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value,
                    600);
            }
        }

        public override void OnStopEntered(ISpinResponse current, ISpinResponse previous)
        {
            var reelPrizeWins = current.SpecialSymbolGroups?.Where(g => g.Type == "ReelPrizeWin")
                .ToList();
            var reelPrizeWinSum = current.SpecialSymbolGroups?
                .Where(g => g.Type == "ReelPrizeWinSum")
                .ToList();
            var reelPrizeMuplierSum = current.SpecialSymbolGroups?
                .Where(g => g.Type == "WheelPrizeWin")
                .ToList();
            // Runs during freeRespin or on a group switch, and only when at least one ReelPrizeWin
            // group exists.
            if (current.FreeSpinsInfo != null &&
                (current.FreeSpinsInfo.Name == "freeRespin" ||
                 current.FreeSpinsInfo.Event == "groupSwitched") &&
                reelPrizeWins != null && reelPrizeWins?.Any() == true)
            {
                // jackPot sums the ReelPrizeWin amounts except those whose SubType is "FS"; for
                // example, groups of 30 (FS), 20 and 10 give 30.
                var jackPot = 0.0;
                foreach (var r in reelPrizeWins)
                {
                    if (r.SubType != "FS")
                        jackPot += r.TotalJackPotWin.GetValueOrDefault();
                }

                // While the round is still running, the added total is the prize sum plus the
                // free-spin total, as at init.
                if (current.FreeSpinsInfo.Event != "finished" &&
                    current.FreeSpinsInfo.Event != "groupSwitched")
                    _totalWinController.AddTotalWin(
                        reelPrizeWinSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() +
                        current.FreeSpinsInfo.TotalWin.GetValueOrDefault(), jackPot, 600);
                else
                {
                    // On finish or group switch, the wheel's contribution is removed from the
                    // free-spin total; this branch reads the first WheelPrizeWin and
                    // ReelPrizeWinSum groups, so both must be present.
                    if (reelPrizeMuplierSum.FirstOrDefault().SubType == "mult")
                    {
                        // For a multiplier, the extra (multiplier - 1) times the prize sum is
                        // removed: a total of 500, a sum of 100 and a multiplier of 3 give 500 -
                        // 100 * 2 = 300.
                        _totalWinController.AddTotalWin(
                            current.FreeSpinsInfo.TotalWin.GetValueOrDefault() -
                            reelPrizeWinSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() *
                            (reelPrizeMuplierSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() - 1), jackPot,
                            600);
                    }
                    else
                    {
                        // Otherwise the wheel amount itself is subtracted: a total of 500 and a
                        // wheel amount of 80 give 420.
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.GetValueOrDefault() -
                                                        reelPrizeMuplierSum.FirstOrDefault()
                                                            .TotalJackPotWin.GetValueOrDefault(),
                            jackPot, 600);
                    }
                }
            }
        }


        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Handles only free-spin rounds other than freeRespin.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Name != "freeRespin")
            {
                // After the round has started, the free-spin total is added together with the
                // spin's own TotalWin.
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin,
                        600);
                }
                else
                {
                    // At the start, a round that was bought again (FreeSpinReBuyInfo set) hides
                    // the view; any other start shows the spin's TotalWin.
                    if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" &&
                        current.FreeSpinReBuyInfo != null)
                    {
                        _totalWinController.HideView();
                    }
                    else
                    {
                        _totalWinController.ShowTotalWin(current.TotalWin, 600);
                    }
                }
            }
        }

        public override void OnWaitAccelerationCompleteExited(ISpinResponse current, ISpinResponse previous)
        {
            // Acts on everything outside freeRespin, and on freeRespin only on its first spin
            // (previous response not freeRespin) when no free-spin group is named "free"; later
            // respins leave the display untouched.
            if (current.FreeSpinsInfo?.Name != "freeRespin" ||
                (current.FreeSpinsInfo?.Name == "freeRespin" &&
                 previous.FreeSpinsInfo?.Name != "freeRespin" &&
                 !current.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free")))
            {
                _totalWinController.StopActionsOnAccelerate();
            
                // Base-game spins and freshly started free spins hide the view; spins within a
                // running round only reset the win state.
                if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                {
                    _totalWinController.HideView();
                }
                else
                {
                    _totalWinController.ResetWinState();
                }
            }
        }

        public override void OnBeginFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
        {
            // Only non-freeRespin rounds are handled; the view is hidden at their start, and the
            // win state is reset in every case.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Name != "freeRespin")
            {
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started")
                {
                    _totalWinController.HideView();
                }

                _totalWinController.ResetWinState();
            }
        }
        
        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Skips freeRespin and group switches, and also skips responses whose AdditionalData
            // is an InternalCollapsingSpecGroup.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Name != "freeRespin" &&
                current.FreeSpinsInfo.Event != "groupSwitched")
            {
                if (!(current.AdditionalData is ReelEngine.NetAPI.InternalCollapsingSpecGroup))
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin,
                        600);
            }
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The base short win-line display is suppressed during freeRespin and on a round's
            // "started" event; a response without FreeSpinsInfo yields null in both tests and so
            // still reaches the base.
            if (current.FreeSpinsInfo?.Name != "freeRespin" &&
                current.FreeSpinsInfo?.Event != "started")
            {
                base.OnShortWinLinesEntered(current,previous);
            }
        }
    }
}
