/*
 * Listens to slot state-machine events and drives the footer's win display. It handles respin,
 * multi-spin and collapsing groups carried in the response's AdditionalData, as well as free-spins
 * running totals. Amounts generally have the held feature win subtracted first, so it is not
 * counted twice. On short win lines the group cases are checked in turn; the plain spin case runs
 * only when no collapsing group is present and any respin or multi-spin group is absent or
 * finished. Scatter hooks are overridden with no-ops, and init and end-of-free-spins set the
 * running total directly.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167
{
    internal class Game167TotalWinWithDynamicWinMachineListener : TotalWinWithDynamicWinMachineListener
    {
        public Game167TotalWinWithDynamicWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) 
            : base(container, totalWinController)
        {
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The respin and multi-spin groups come from the state machine's current response,
            // while the collapsing group below comes from the current argument.
            var internalRespinGroup = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (internalRespinGroup != null && !internalRespinGroup.RespinStarted)
            {
                if (!internalRespinGroup.RespinStarted)
                {
                    // Outside free spins, or on the spin that starts them, the footer is simply
                    // set. Later free spins add to the running free-spins total.
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        // Example: FirstWin 500 with a held feature win of 200 shows 300.
                        _totalWinController.ShowTotalWin(internalRespinGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin());
                    }
                    else
                    {
                        // The rounds from RespinCounter onward are removed from the free-spins
                        // total so the start figure leaves them out. Example: total 1000,
                        // RespinCounter 1, round wins 100, 150 and 50 leave 1000 - 200 = 800 when
                        // the feature win is 0.
                        var startWin = current.FreeSpinsInfo.TotalWin.Value - internalRespinGroup.Groups.Skip(internalRespinGroup.RespinCounter)
                                                      .Sum(round => round.RoundWin) - _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddTotalWin(
                            startWin,
                            internalRespinGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin()
                        );
                    }
                }
            }

            var multiSpinGroup = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
            if (multiSpinGroup != null && multiSpinGroup.Groups != null)
            {
                // Before the multi-spin sequence starts, the first win is shown. A started
                // sequence is handled only on its last spin, where SpinCounter is one below the
                // group count.
                if (!multiSpinGroup.SpinsStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(multiSpinGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin());
                    }
                    else
                    {
                        // Same shape as the respin case, but it sums each group's TotalWin from
                        // SpinCounter onward and calls AddCurrentWin instead.
                        var startWin = current.FreeSpinsInfo.TotalWin.Value - multiSpinGroup.Groups.Skip(multiSpinGroup.SpinCounter)
                                                      .Sum(round => round.TotalWin) - _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddCurrentWin(
                            startWin,
                            multiSpinGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin()
                        );
                    }
                }
                else if (multiSpinGroup.SpinCounter == multiSpinGroup.Groups.Count - 1)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        // Example: TotalWin 900, feature win 100, FirstWin 300 give a start of 800
                        // and a delta of 500, the part not already shown by FirstWin.
                        var startWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                        var delta = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin() - multiSpinGroup.FirstWin;

                        _totalWinController.AddTotalWin(startWin, delta);
                    }
                    else
                    {
                        // A missing free-spins total counts as 0 here.
                        var startWin = (current.FreeSpinsInfo.TotalWin ?? 0) - _featureWinHolder.GetCurrentFeatureWin(); 
                        var currentWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddCurrentWin(startWin, currentWin);
                    }
                }
            }

            var collapsingGroup = current.AdditionalData as InternalCollapsingSpecGroup;
            if (collapsingGroup != null)
            {
                // A counter equal to the group count means every collapse round has run, so the
                // whole available win is shown. Before that, only the current round's win is
                // shown. During later free spins neither branch updates the footer.
                if (collapsingGroup.CollapsingCounter == collapsingGroup.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(CurrentAvailableWin(current));
                    }
                }
                else
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(collapsingGroup.CurrentRound.RoundWin);
                    }
                }
            }
            else if (internalRespinGroup == null
                || (internalRespinGroup.RespinStarted && internalRespinGroup.RespinCounter == internalRespinGroup.Groups.Count && _respinShowWinProvider == null))
            {
                // Reached only with no collapsing group and with the respin group absent or
                // finished without a respin show-win provider. The multi-spin group must likewise
                // be absent or finished in the same way.
                if (!(multiSpinGroup != null && multiSpinGroup.Groups != null)
                    || (multiSpinGroup.SpinsStarted && multiSpinGroup.SpinCounter == multiSpinGroup.Groups.Count && _respinShowWinProvider == null))
                {
                    if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                    {
                        // Example: free-spins total 1000, spin win 200, feature win 50 give
                        // AddCurrentWin(800, 150). The start excludes this spin and the increment
                        // excludes the feature win.
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            var currentFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                            _totalWinController.AddCurrentWin(
                                current.FreeSpinsInfo.TotalWin.Value - current.TotalWin,
                                current.TotalWin - currentFeatureWin
                            );
                        }
                        else
                        {
                            // Without a feature win, other groups add on every event except
                            // "groupSwitched", while "freeRespin" adds only on "groupSwitched". A
                            // "freeRespin" spin with any other event leaves the footer unchanged.
                            if ((current.FreeSpinsInfo.Name != "freeRespin" &&
                                current.FreeSpinsInfo.Event != "groupSwitched") || 
                                (current.FreeSpinsInfo.Name == "freeRespin" &&
                                current.FreeSpinsInfo.Event == "groupSwitched"))
                            {
                                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                            }
                        }
                    }
                    else
                    {
                        // A plain spin, or the spin that starts free spins, sets the footer to
                        // this spin's win minus any held feature win.
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            var currentFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                            _totalWinController.ShowTotalWin(
                            current.TotalWin - currentFeatureWin);
                        }
                        else
                        {
                            _totalWinController.ShowTotalWin(current.TotalWin);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The total is added only when there is something to add. A zero or negative TotalWin
        /// passes through as the delta, fails the check below, and leaves the footer unchanged.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (currentResponse.FreeSpinsInfo != null)
            {
                var delta = currentResponse.TotalWin > 0 ? CurrentAvailableWin(currentResponse) : currentResponse.TotalWin;
                if (delta > 0)
                {
                    _totalWinController.AddTotalWin(GetCurrentAvaliableFSTotalWin(currentResponse), delta);
                }
            }
        }

        /// <summary>
        /// These three no-op overrides mean this listener changes nothing on entering or leaving
        /// scatter states.
        /// </summary>
        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
        }

        public override void OnScatterEntered(ISpinResponse current, ISpinResponse previousResponse)
        {
        }

        public override void OnScatterExited(ISpinResponse current, ISpinResponse previous)
        {
        }

        /// <summary>
        /// When initialisation lands on a scatter response, the footer starts at the free-spins
        /// running total.
        /// </summary>
        public override void OnInitEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsScatter)
            {
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value);
            }
        }
    }
}
