/*
 * Updates the total win display when the state machine enters ShortWinLines. It handles respin
 * groups, multi-spin groups, collapsing groups and plain spins separately. Most amounts subtract
 * the current feature win from _featureWinHolder. During free spins, after their "started" event,
 * the display adds onto the running free-spin total instead of replacing it. Every call passes 600
 * as its duration, and the end of free spins is overridden to update nothing.
 */
using System.Linq;
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    internal class Game170TotalWinWithDynamicWinMachineListener : TotalWinWithDynamicWinMachineListener
    {
        public Game170TotalWinWithDynamicWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
        }

        /// <summary>
        /// Left empty, so entering EndOfFreeSpins causes no total win update from this listener.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The respin and multi-spin groups are read from StateMachine.CurrentResponse, while
            // the collapsing group further down is read from the current argument.
            var respinSpecGroup = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respinSpecGroup != null && !respinSpecGroup.RespinStarted)
            {
                if (!respinSpecGroup.RespinStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        // Before any respin runs, the first win is shown without the feature part.
                        // For example, FirstWin 50 with feature win 10 shows 40.
                        _totalWinController.ShowTotalWin(respinSpecGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                    else
                    {
                        // The running free-spin total is rolled back by the rounds still to play.
                        // For example, a free-spin total of 300, remaining rounds worth 120 and
                        // feature win 10 give a starting value of 170, and FirstWin minus feature
                        // win is added on top.
                        double beginTotalWin =
                            current.FreeSpinsInfo.TotalWin.Value -
                            respinSpecGroup.Groups.Skip(respinSpecGroup.RespinCounter).Sum(round => round.RoundWin) -
                            _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddTotalWin(beginTotalWin,
                            respinSpecGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                }
                else if (respinSpecGroup.RespinCounter < respinSpecGroup.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(respinSpecGroup.CurrentRound.RoundWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                }
            }

            var multiSpinSpecGroup = StateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
            // The multi-spin branches mirror the respin ones, but use SpinCounter and each round's
            // TotalWin, and call AddCurrentWin for free spins.
            if (multiSpinSpecGroup?.Groups != null)
            {
                if (!multiSpinSpecGroup.SpinsStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(multiSpinSpecGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                    else
                    {
                        double beginTotalWin =
                            current.FreeSpinsInfo.TotalWin.Value -
                            multiSpinSpecGroup.Groups.Skip(multiSpinSpecGroup.SpinCounter).Sum(round => round.TotalWin) -
                            _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddCurrentWin(beginTotalWin,
                            multiSpinSpecGroup.FirstWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    }
                }
                else if (multiSpinSpecGroup.SpinCounter == multiSpinSpecGroup.Groups.Count - 1)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        double beginTotalWin = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                        double addToTotalSum = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin() -
                                               multiSpinSpecGroup.FirstWin;
                        _totalWinController.AddTotalWin(beginTotalWin, addToTotalSum, 600);
                    }
                    else
                    {
                        double beginTotalWin =
                            current.FreeSpinsInfo.TotalWin.GetValueOrDefault() -
                            _featureWinHolder.GetCurrentFeatureWin();
                        double addToTotalSum = current.TotalWin - _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.AddCurrentWin(beginTotalWin, addToTotalSum, 600);
                    }
                }
            }

            if (current.AdditionalData is InternalCollapsingSpecGroup collapsingSpecGroup)
            {
                // When every collapse round has been counted, the available win from
                // CurrentAvailableWin is shown; otherwise only the current round's win is shown.
                // Neither happens during free spins after their "started" event.
                if (collapsingSpecGroup.CollapsingCounter == collapsingSpecGroup.Groups.Count)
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
                        _totalWinController.ShowTotalWin(collapsingSpecGroup.CurrentRound.RoundWin, 600);
                    }
                }
            }
            else
            {
                // Without a collapsing group, respin and multi-spin results stop here unless they
                // have started and their counter has reached the group count. They always stop
                // here when _respinShowWinProvider is set.
                if (respinSpecGroup != null && (!(respinSpecGroup.RespinStarted && respinSpecGroup.RespinCounter == respinSpecGroup.Groups.Count)
                                                || _respinShowWinProvider != null))
                    return;

                if (multiSpinSpecGroup?.Groups != null && (!(multiSpinSpecGroup.SpinsStarted && multiSpinSpecGroup.SpinCounter == multiSpinSpecGroup.Groups.Count) || _respinShowWinProvider != null))
                    return;

                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    if (_featureWinHolder.HasFeatureWin)
                    {
                        double featureWinDelta = _featureWinHolder.GetCurrentFeatureWin();
                        // With a feature win, for example a free-spin total of 500, spin win 80
                        // and feature win 30, the display starts at 420 and adds 50.
                        _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin,
                            current.TotalWin - featureWinDelta, 600);
                    }
                    else
                    {
                        // Without a feature win, a "freeRespin" series updates only on its
                        // "started" event, while any other free-spin name updates on every spin.
                        if (current.FreeSpinsInfo.Name != "freeRespin" || (current.FreeSpinsInfo.Name == "freeRespin" && current.FreeSpinsInfo.Event == "started"))
                        {
                            _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                        }
                    }
                }
                else
                {
                    // In the base game, or on the "started" free-spin event, the spin's win
                    // replaces the display, less any feature win.
                    if (_featureWinHolder.HasFeatureWin)
                    {
                        double featureWinDelta = _featureWinHolder.GetCurrentFeatureWin();
                        _totalWinController.ShowTotalWin(current.TotalWin - featureWinDelta, 600);
                    }
                    else
                    {
                        _totalWinController.ShowTotalWin(current.TotalWin, 600);
                    }
                }
            }
        }
    }
}
