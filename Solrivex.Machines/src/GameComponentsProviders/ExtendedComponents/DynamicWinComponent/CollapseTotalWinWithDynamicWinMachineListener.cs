/*
 * Translates state-machine events for a spin into calls on the total-win controller inherited from
 * the base listener: ShowTotalWin, AddTotalWin and AddCurrentWin with a fixed rollup duration,
 * plus HideView, ResetWinState and StopActionsOnAccelerate. Each handler picks its figures from
 * whether the response is a running free spin (free spins whose event is not "started") and from
 * the AdditionalData attached, which may be a collapsing, respin or multi-spin group. Two helpers
 * subtract the feature-win holder's current win from the spin total and the free-spins total, and
 * most handlers use them. The feature-win holder is resolved once from the service container,
 * while the controller, StateMachine and respin provider come from the base class.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent
{
    /// <summary>
    /// Drives the total-win display across collapses, respins, multi-spins, free spins, bonuses and
    /// scatters, leaving out any win held by the feature-win holder.
    /// </summary>
    internal class CollapseTotalWinWithDynamicWinMachineListener : TotalWinMachineListener
    {
        /// <summary>
        /// Rollup duration passed unchanged to every animated controller call in this class.
        /// </summary>
        private const int RollupDuration = 600;

        /// <summary>
        /// Protected so subclasses reach the same holder; handlers read HasFeatureWin and
        /// GetCurrentFeatureWin at call time, so figures reflect the holder's state when each event
        /// fires.
        /// </summary>
        protected IFeatureWinHolder _featureWinHolder;

        public CollapseTotalWinWithDynamicWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
        }
        /// <summary>
        /// Spin total minus the current feature win, e.g. 50 - 20 = 30.
        /// </summary>
        protected double CurrentAvailableWin(ISpinResponse response)
        {
            // With no feature win the spin total passes through untouched, e.g. 50 stays 50.
            if (!_featureWinHolder.HasFeatureWin)
                return response.TotalWin;
            return response.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
        }

        /// <summary>
        /// Zero outside free spins; a missing free-spins total counts as 0 before the feature win
        /// is subtracted.
        /// </summary>
        protected double GetCurrentAvaliableFSTotalWin(ISpinResponse response)
        {
            // Returning 0 lets bonus, scatter and end-of-free-spins handlers pass this straight to
            // the controller even for base-game responses.
            if (!response.IsFreeSpins)
                return 0;
            if (!_featureWinHolder.HasFeatureWin)
                return response.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            return response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - _featureWinHolder.GetCurrentFeatureWin();
        }

        protected override void OnCollapseStateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Only responses carrying a collapsing group update the display here; any other
            // AdditionalData leaves it unchanged.
            var specGroup = current.AdditionalData as InternalCollapsingSpecGroup;
            if (specGroup != null)
            {
                // Outside free spins, and on the spin that starts them, the display counts up from
                // the collapse rounds alone.
                if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                {
                    // Cumulative win through the current round: rounds 10, 5, 8 with counter 1
                    // give 15, and the increment is 5.
                    var targetWin = specGroup.Groups.Take(specGroup.CollapsingCounter + 1).Sum(round => round.RoundWin);
                    // Indexing by CollapsingCounter requires the counter to be below Groups.Count
                    // at this state, unlike the final short-win check where it may equal Count.
                    var targetWay = specGroup.Groups[specGroup.CollapsingCounter].RoundWin;
                    _totalWinController.AddTotalWin(targetWin, targetWay,
                        RollupDuration);
                }
                else
                {
                    // In free spins the server total already includes every round, so the rounds
                    // not yet shown are removed: total 100 with rounds 10, 5, 8 and counter 1
                    // gives 92.
                    var targetWin = (double)current.FreeSpinsInfo.TotalWin
                                    - specGroup.Groups.Skip(specGroup.CollapsingCounter + 1).Sum(round => round.RoundWin);
                    // The increment is the current round's win, the same as in the base-game
                    // branch; only the target total differs.
                    var targetWay = specGroup.Groups[specGroup.CollapsingCounter].RoundWin;
                    _totalWinController.AddTotalWin(targetWin, targetWay,
                        RollupDuration);
                }
            }
        }

        /// <summary>
        /// Three checks run in order: respin group, multi-spin group, then collapse group. The
        /// first two are read from StateMachine.CurrentResponse and the third from current. The
        /// closing fallback runs only when no collapse group is present and any respin or
        /// multi-spin sequence has finished with no respin show-win provider set.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Before the respins start only the first win is shown; in free spins the later respin
            // rounds are removed from the free-spins total.
            var respinSpecGroup
                = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respinSpecGroup != null && !respinSpecGroup.RespinStarted)
            {
                // This test, repeated throughout, is true for base-game spins and for the spin
                // whose free-spins event is "started", so the triggering spin is handled like a
                // base-game spin.
                if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                {
                    _totalWinController.ShowTotalWin(respinSpecGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin(),
                        RollupDuration);
                }
                else
                {
                    // Skip(RespinCounter) removes the rounds from the counter onward: total 100,
                    // rounds 10, 5, 8 and counter 1 give 100 - 13 = 87, then the feature win is
                    // taken off.
                    var fsTotalWin = (double)current.FreeSpinsInfo.TotalWin
                                     - respinSpecGroup.Groups.Skip(respinSpecGroup.RespinCounter)
                                         .Sum(round => round.RoundWin) - _featureWinHolder.GetCurrentFeatureWin();
                    // The first win less the feature win is the increment, so the rollup shows
                    // only the pre-respin win on top of the earlier free-spins total.
                    _totalWinController.AddTotalWin(fsTotalWin, respinSpecGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin(),
                        RollupDuration);
                }
            }

            // A multi-spin group with null Groups is treated as no multi-spin sequence, both here
            // and in the fallback below.
            var multispinGroup = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
            if (multispinGroup != null && multispinGroup.Groups != null)
            {
                // Before the multi-spins start, only the first win is shown, less the feature win.
                if (!multispinGroup.SpinsStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(multispinGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin(),
                            RollupDuration);
                    }
                    else
                    {
                        // Unlike the collapse and respin paths, this sums each remaining spin's
                        // TotalWin: total 100, spins 20 and 30, counter 1 give 100 - 30 = 70, less
                        // the feature win.
                        var fsTotalWin = (double)current.FreeSpinsInfo.TotalWin
                                         - multispinGroup.Groups.Skip(multispinGroup.SpinCounter)
                                             .Sum(round => round.TotalWin) - _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddCurrentWin(fsTotalWin, multispinGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin(),
                            RollupDuration);

                    }
                }
                else if (multispinGroup.SpinCounter == multispinGroup.Groups.Count - 1)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        var targetWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                        // The increment is what the sequence added beyond the first win: total 50,
                        // no feature win, first win 20 give target 50 and increment 30.
                        var targetWay = (current.TotalWin - _featureWinHolder.GetCurrentFeatureWin()) - multispinGroup.FirstWin;
                        _totalWinController.AddTotalWin(targetWin, targetWay,
                            RollupDuration);
                    }
                    else
                    {
                        // A missing free-spins total counts as 0 before the feature win is
                        // subtracted.
                        var fsTotalWin = current.FreeSpinsInfo.TotalWin.GetValueOrDefault() - _featureWinHolder.GetCurrentFeatureWin();
                        var currentWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddCurrentWin(fsTotalWin, currentWin,
                            RollupDuration);
                    }
                }
            }

            var collapseSpecGroup = current.AdditionalData as InternalCollapsingSpecGroup;
            if (collapseSpecGroup != null)
            {
                // When the counter equals the group count every collapse has been shown, so the
                // full available win is displayed.
                if (collapseSpecGroup.CollapsingCounter == collapseSpecGroup.Groups.Count)
                {
                    // In a running free spin this branch shows nothing once all collapses are
                    // done.
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                        _totalWinController.ShowTotalWin(CurrentAvailableWin(current),
                            RollupDuration);
                }
                else
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        // Shows only the CurrentRound's win rather than the cumulative sum built
                        // in OnCollapseStateEntered.
                        _totalWinController.ShowTotalWin(collapseSpecGroup.CurrentRound.RoundWin,
                            RollupDuration);
                    }
                }

            }
            else if (respinSpecGroup == null ||
                     respinSpecGroup.RespinStarted && respinSpecGroup.RespinCounter == respinSpecGroup.Groups.Count &&
                     _respinShowWinProvider == null)
            {
                if (multispinGroup == null || (multispinGroup.Groups == null) ||
                    multispinGroup.SpinsStarted && multispinGroup.SpinCounter == multispinGroup.Groups.Count &&
                     _respinShowWinProvider == null)
                {
                    // Running free spin: the free-spins total already includes this spin's win.
                    if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                    {
                        // With a feature win, the total shown is the free-spins total minus this
                        // spin's win, and the spin's win shown excludes the feature win.
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            var featureWin = _featureWinHolder.GetCurrentFeatureWin();
                            // Free-spins total 100, spin win 30 and feature win 10 give a total of
                            // 70 and an increment of 20.
                            _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin, current.TotalWin - featureWin,
                            RollupDuration);
                        }
                        else
                        {
                            // The cast requires FreeSpinsInfo.TotalWin to have a value; the spin's
                            // full win is the increment.
                            _totalWinController.AddTotalWin((double)current.FreeSpinsInfo.TotalWin, current.TotalWin,
                            RollupDuration);
                        }
                    }
                    else
                    {
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            var featureWin = _featureWinHolder.GetCurrentFeatureWin();
                            // Same figure as CurrentAvailableWin: total 50 with feature win 20
                            // shows 30.
                            _totalWinController.ShowTotalWin(current.TotalWin - featureWin,
                                RollupDuration);
                        }
                        else
                        {
                            _totalWinController.ShowTotalWin(current.TotalWin,
                               RollupDuration);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Plain base-game spins hide the display; free spins and respins reset it unless a
        /// multi-spin sequence is under way.
        /// </summary>
        public override void OnWaitAccelerationCompleteExited(ISpinResponse current, ISpinResponse previous)
        {
            // Runs for every response before the branch, so acceleration actions are stopped
            // whether the view is then hidden, reset or left alone.
            _totalWinController.StopActionsOnAccelerate();

            // Respins and running free spins go to the else branch, which keeps the view visible.
            if (!current.IsRespin && (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started"))
            {
                _totalWinController.HideView();
            }
            else
            {
                var multispinGroup = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
                // Once a multi-spin sequence has started, no reset happens, so the display carries
                // across its spins.
                if (multispinGroup == null || (multispinGroup.Groups == null) || !multispinGroup.SpinsStarted)
                {
                    _totalWinController.ResetWinState();
                }
            }
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A multi-spin group with Groups set makes this state a no-op, whatever the free-spins
            // status.
            var multispinGroup = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
            // During a multi-spin sequence this state leaves the display unchanged.
            if (multispinGroup != null && multispinGroup.Groups != null)
            {
            }
            else
            {
                // Running free spins leave the display untouched on this state.
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    return;
                }


                // When free spins start with rebuy info the display is hidden instead of shown.
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" && current.FreeSpinReBuyInfo != null)
                {
                    _totalWinController.HideView();
                }
                else
                {
                    // Base game, or a free-spins start without rebuy info: shows the spin's win
                    // less any feature win.
                    _totalWinController.ShowTotalWin(CurrentAvailableWin(current),
                        RollupDuration);
                }
            }
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Outside free spins the helper yields 0, so recovery shows zero; acceleration actions
            // are stopped after the value is set.
            _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(current), RollupDuration);
            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnBeginBonusEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Running free spin: the free-spins total (less feature win) is the target, with this
            // spin's available win as the increment; otherwise only the spin's available win is
            // shown.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current),
                    RollupDuration);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current),
                    RollupDuration);
            }
        }

        public override void OnBonusExited(ISpinResponse current, ISpinResponse previous)
        {
            // Same figures as OnBeginBonusEntered, applied again when the bonus ends.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current),
                    RollupDuration);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current),
                    RollupDuration);
            }
        }

        public override void OnBonusRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Only running free spins restore the display here; base-game bonus recovery leaves it
            // unchanged.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(current),
                    RollupDuration);
            }
        }

        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Same split and figures as the bonus handlers.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current),
                    RollupDuration);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current),
                    RollupDuration);
            }
        }

        public override void OnScatterEntered(ISpinResponse current, ISpinResponse previousResponse)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                // Unlike OnBeginScatterEntered, the free-spins total is shown directly with no
                // increment.
                _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(current),
                    RollupDuration);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current),
                    RollupDuration);
            }
        }

        public override void OnScatterExited(ISpinResponse current, ISpinResponse previous)
        {
            // Hides the display on entering free spins from the base game or right after a
            // finished free-spins run.
            if (StateMachine.CurrentResponse.IsFreeSpins &&
                StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" &&
                (!(StateMachine.PreviousResponse != null && StateMachine.PreviousResponse.IsFreeSpins) ||
                StateMachine.PreviousResponse.FreeSpinsInfo.Event == "finished"))
            {
                // Reads StateMachine's responses rather than the arguments; a null
                // PreviousResponse counts as coming from the base game, and a previous free-spins
                // response that is not "finished" keeps the view visible.
                _totalWinController.StopActionsOnAccelerate();
                _totalWinController.HideView();
            }
        }

        public override void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Ending acceleration stops whatever actions the controller ties to it.
            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Free-spins responses leave the display to the free-spins handlers.
            if (!current.IsFreeSpins)
            {
                _totalWinController.ShowTotalWin(current.TotalWin,
                    RollupDuration);
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Target is the free-spins total and increment is the spin's win, each less the
            // feature win; outside free spins the target is 0.
            _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(currentResponse), CurrentAvailableWin(currentResponse),
                RollupDuration);
        }

        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Hides on the last free spin and resets state on other free spins; respins keep their
            // display.
            if (current.IsFreeSpins && !current.IsRespin && current.FreeSpinsInfo.Event == "finished")
            {
                // The last free spin hides the view; respin responses fall through both branches
                // and keep their display.
                _totalWinController.HideView();
            }
            else if (!current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                // Every other non-respin free spin clears the win state before its result arrives.
                _totalWinController.ResetWinState();
            }
        }

        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Starting free spins clears the win carried over from the triggering spin.
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event == "started")
            {
                // Hides before resetting, so the view is hidden when its win state is cleared.
                _totalWinController.HideView();
                _totalWinController.ResetWinState();
            }
        }
    }
}
