/*
 * Drives the footer total-win display for Game199 as the spin state machine moves between states,
 * keeping any win held in IFeatureWinHolder out of the shown amounts. Each state callback reads
 * the current response, and when present its AdditionalData as a collapsing, respin or multi-spin
 * group. It then calls ShowTotalWin, AddTotalWin, AddCurrentWin, HideView or ResetWinState on the
 * _totalWinController it shares with the base class. A response counts as base-game context when
 * it is not a free spin or its FreeSpinsInfo.Event is "started"; otherwise amounts come from the
 * free-spins running total. CurrentAvailableWin and GetCurrentAvaliableFSTotalWin give the net
 * spin win and net free-spins total used by most callbacks.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game26;
using Pulse;
using Pulse.Audio;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game199
{
    internal class Game199CollapseTotalWinWithDynamicWinMachineListener : TotalWinMachineListener
    {
        protected IFeatureWinHolder _featureWinHolder;


        public Game199CollapseTotalWinWithDynamicWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
        }

        /// <summary>
        /// Net spin win: TotalWin 500 with a held feature win of 120 gives 380; with no feature win
        /// the full TotalWin is returned.
        /// </summary>
        protected double CurrentAvailableWin(ISpinResponse response)
        {
            if (!_featureWinHolder.HasFeatureWin)
                return response.TotalWin;
            return response.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
        }

        /// <summary>
        /// Net free-spins total: 0 outside free spins, a null FreeSpinsInfo.TotalWin counts as 0,
        /// and a held feature win is subtracted, e.g. 900 - 120 = 780.
        /// </summary>
        protected double GetCurrentAvaliableFSTotalWin(ISpinResponse response)
        {
            if (!response.IsFreeSpins)
                return 0;
            if (!_featureWinHolder.HasFeatureWin)
                return response.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            return response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - _featureWinHolder.GetCurrentFeatureWin();
        }

        /// <summary>
        /// Credits the wins of the collapse rounds already played once a collapse step ends, so the
        /// footer keeps pace with each cascade.
        /// </summary>
        protected override void OnCollapseStateExited(ISpinResponse current, ISpinResponse previous)
        {
            var ogs = current.AdditionalData as InternalCollapsingSpecGroup;
            if (ogs != null)
            {
                // In the base game or on the first free spin, the sum of the played rounds is
                // passed as both values.
                if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                {

                    // Sums the first CollapsingCounter rounds, e.g. round wins 40, 60 and 100 with
                    // counter 2 give 100.
                    var totalWinOld = ogs.Groups.Take(ogs.CollapsingCounter).Sum(round => round.RoundWin);
                    _totalWinController.AddCurrentWin(totalWinOld, totalWinOld,
                        300);
                }
                else
                {
                    // Rebuilds the free-spins total as it stood before this spin's remaining
                    // rounds: the free-spins total, minus the rounds from CollapsingCounter
                    // onward, minus the feature win. For example 1000 - 100 - 50 = 850. .Value
                    // throws if TotalWin is null.
                    var totalWinOld = current.FreeSpinsInfo.TotalWin.Value - ogs.Groups.Skip(ogs.CollapsingCounter).Sum(round => round.RoundWin) - _featureWinHolder.GetCurrentFeatureWin();
                    var winOld = ogs.Groups.Take(ogs.CollapsingCounter).Sum(round => round.RoundWin);
                    _totalWinController.AddTotalWin(totalWinOld, winOld,
                        300);
                }
                
            }
        }

        /// <summary>
        /// Left empty so entering a collapse shows nothing; the win is credited in
        /// OnCollapseStateExited.
        /// </summary>
        protected override void OnCollapseStateEntered(ISpinResponse current, ISpinResponse previous)
        {
        }

        /// <summary>
        /// Shows the win when short win lines appear. The respin, multi-spin and collapsing checks
        /// run one after another, so one call can update the controller more than once. The plain
        /// TotalWin display runs only when there is no collapsing group and no unfinished respin or
        /// multi-spin sequence.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The groups are read from StateMachine.CurrentResponse, while the free-spin checks
            // use the current argument.
            var respinGS = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

            if (respinGS != null && !respinGS.RespinStarted)
            {
                if (!respinGS.RespinStarted)
                {
                    // Before respins start, the base game shows FirstWin net of the feature win.
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(respinGS.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                    else
                    {
                        // During free spins, takes the free-spins total minus the wins of the
                        // rounds from RespinCounter onward, minus the feature win, then adds
                        // FirstWin net of the feature win onto it.
                        var totalWin = current.FreeSpinsInfo.TotalWin.Value - respinGS.Groups
                                .Skip(respinGS.RespinCounter)
                                .Sum(round => round.RoundWin) - 
                            _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddTotalWin(totalWin, respinGS.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }


                }
                else
                {
                    if (respinGS.RespinCounter < respinGS.Groups.Count)
                    {
                        if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                        {
                            _totalWinController.ShowTotalWin(respinGS.CurrentRound.RoundWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                        }
                    }
                }
            }

            var multiSpinGS = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
            if (multiSpinGS != null && multiSpinGS.Groups != null)
            {
                // Before the multi-spin sequence starts, the same approach is used, but the rounds
                // are summed by TotalWin and the controller is told through AddCurrentWin.
                if (!multiSpinGS.SpinsStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(multiSpinGS.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                    else
                    {
                        var totalWin = current.FreeSpinsInfo.TotalWin.Value - multiSpinGS.Groups
                                .Skip(multiSpinGS.SpinCounter)
                                .Sum(round => round.TotalWin) - 
                            _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddCurrentWin(totalWin, multiSpinGS.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                }
                else
                {
                    // Only on the last multi-spin (SpinCounter equals Groups.Count - 1). In the
                    // base game, TotalWin 700, feature win 100 and FirstWin 200 give old 600 and
                    // current 400.
                    if (multiSpinGS.SpinCounter == multiSpinGS.Groups.Count - 1)
                    {
                        if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                        {
                            var oldWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                            var currentWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin() - multiSpinGS.FirstWin;
                            _totalWinController.AddTotalWin(oldWin, currentWin, 600);
                        }
                        else
                        {
                            // During free spins the display moves from the net free-spins total to
                            // the net spin win.
                            var oldWin = current.FreeSpinsInfo.TotalWin.GetValueOrDefault() - _featureWinHolder.GetCurrentFeatureWin();
                            var newWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                            _totalWinController.AddCurrentWin(oldWin, newWin, 600);
                        }
                    }
                }
            }

            var ogs = current.AdditionalData as InternalCollapsingSpecGroup;
            if (ogs != null)
            {
                // Once every collapse round has played, the full net spin win is shown; before
                // that, only the current round's win. Both happen only in base-game context.
                if (ogs.CollapsingCounter == ogs.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
                    }
                }
                else
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(ogs.CurrentRound.RoundWin, 600);
                    }
                }
            }
            else if(respinGS == null || respinGS.RespinStarted && (respinGS.RespinCounter == respinGS.Groups.Count) && _respinShowWinProvider == null)
            {
                // Proceeds when there is no multi-spin group, or every spin has played and no
                // respin show-win provider is set.
                if (multiSpinGS == null || multiSpinGS.Groups == null ||
                    (multiSpinGS.SpinsStarted && multiSpinGS.SpinCounter == multiSpinGS.Groups.Count && _respinShowWinProvider == null))
                {

                    // Free spins in progress: a feature win splits the display into the free-spins
                    // total less this spin's win plus the net spin win; otherwise the whole spin
                    // win is added onto the free-spins total.
                    if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                    {
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            var f = _featureWinHolder.GetCurrentFeatureWin();
                            _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin, current.TotalWin - f, 600);
                        }
                        else
                        {
                            _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                        }
                    }
                    else
                    {
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            var f = _featureWinHolder.GetCurrentFeatureWin();
                            _totalWinController.ShowTotalWin(current.TotalWin - f, 600);
                        }
                        else
                        {
                            _totalWinController.ShowTotalWin(current.TotalWin, 600);
                        }
                    }


                }
            }
        }

        /// <summary>
        /// On leaving the acceleration wait, pending display actions are stopped first. A
        /// non-respin base-game spin hides the footer; otherwise the win state is reset unless a
        /// multi-spin sequence has already started.
        /// </summary>
        public override void OnWaitAccelerationCompleteExited(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.StopActionsOnAccelerate();
            if (!current.IsRespin && (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started"))
            {
                _totalWinController.HideView();
            }
            else
            {
                var msgs = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
                if (msgs == null || msgs.Groups == null || !msgs.SpinsStarted)
                {
                    _totalWinController.ResetWinState();
                }
            }

        }

        /// <summary>
        /// Does nothing while a multi-spin group exists or free spins are in progress. On the first
        /// free spin with rebuy info it hides the view; in every other case it shows the net spin
        /// win.
        /// </summary>
        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            var multiSpinGS = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;

            if (multiSpinGS != null && multiSpinGS.Groups != null)
            {
                return;
            }
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                return;
            }
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" && current.FreeSpinReBuyInfo != null)
            {
                _totalWinController.HideView();
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
            }
        }

        /// <summary>
        /// Recovery restores the net free-spins total, then stops any running acceleration actions.
        /// </summary>
        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(current), 600);
            _totalWinController.StopActionsOnAccelerate();
        }

        /// <summary>
        /// Inside free spins the net spin win is added onto the net free-spins total; otherwise
        /// only the net spin win is shown.
        /// </summary>
        public override void OnBeginBonusEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current), 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
            }
        }

        /// <summary>
        /// Same display rule as OnBeginBonusEntered, applied again when the bonus ends so its win
        /// is reflected.
        /// </summary>
        public override void OnBonusExited(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current), 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
            }
        }

        /// <summary>
        /// Only free spins in progress are restored; base-game bonus recovery leaves the display
        /// unchanged.
        /// </summary>
        public override void OnBonusRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(current), 600);
            }
        }

        /// <summary>
        /// Same rule as the bonus callbacks: added onto the free-spins total in free spins, shown
        /// alone otherwise.
        /// </summary>
        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(current), CurrentAvailableWin(current), 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
            }
        }

        /// <summary>
        /// Inside free spins this shows the net free-spins total rather than adding the spin win.
        /// </summary>
        public override void OnScatterEntered(ISpinResponse current, ISpinResponse previousResponse)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(current), 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
            }
        }

        /// <summary>
        /// Hides only when this response starts a new free-spins session, meaning there is no
        /// previous response, the previous one was not a free spin, or it ended a free-spins run.
        /// </summary>
        public override void OnScatterExited(ISpinResponse current, ISpinResponse previous)
        {
            if (StateMachine.CurrentResponse.IsFreeSpins &&
                StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" &&
                (StateMachine.PreviousResponse == null || !StateMachine.PreviousResponse.IsFreeSpins ||
                 StateMachine.PreviousResponse.FreeSpinsInfo.Event == "finished"))
            {
                _totalWinController.StopActionsOnAccelerate();
                _totalWinController.HideView();
            }
        }

        /// <summary>
        /// Stops pending display actions whenever acceleration ends.
        /// </summary>
        public override void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _totalWinController.StopActionsOnAccelerate();
        }

        /// <summary>
        /// Free spins are skipped because their totals are handled by the free-spin callbacks.
        /// </summary>
        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (!current.IsFreeSpins)
            {
                _totalWinController.ShowTotalWin(CurrentAvailableWin(current), 600);
                
            }
        }

        /// <summary>
        /// Adds the final spin's net win onto the net free-spins total at the end of free spins.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(currentResponse), CurrentAvailableWin(currentResponse), 600);
        }

        /// <summary>
        /// The last non-respin free spin hides the footer; other non-respin free spins reset it;
        /// respins and base-game spins are left alone.
        /// </summary>
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && !current.IsRespin && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if (!current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                 _totalWinController.ResetWinState();
            }
        }

        /// <summary>
        /// On the first free spin, the view is hidden and the win state reset, so the free-spins
        /// total starts from nothing.
        /// </summary>
        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
                _totalWinController.ResetWinState();
            }
        }
    }
}
