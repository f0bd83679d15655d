/*
 * Drives the footer win counter through collapses, end of collapse, stop and end of free spins. In
 * the base game and on the spin that starts free spins, it shows the collapse win built up so far.
 * On later free spins it counts from the gap between the free-spins total and this spin's total.
 * Round wins are doubles, so values under 0.1 are treated as no win. Cumulative wins are the
 * initial win plus the sum of the first rounds.
 */
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using System.Linq;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.DynamicWin
{
    internal class Game176TotalWinMachineListener : TotalWinWithDynamicWinMachineListener
    {
        /// <summary>
        /// Each handler reads the current and previous responses when its event fires.
        /// </summary>
        public Game176TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
            StateMachine.EndCollapseState.Entered += () => OnEndCollapseEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.EndFreeSpins.Entered += () => OnEndOfFreeSpinsEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
        }

        /// <summary>
        /// Shows the free-spins total; a missing total shows 0.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _totalWinController.ShowTotalWin(currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(), 600);
        }

        /// <summary>
        /// Only the base game and the starting free spin update the counter here. Later free spins
        /// are left unchanged.
        /// </summary>
        public void OnEndCollapseEntered(ISpinResponse current, ISpinResponse previous)
        {
            var group = current.AdditionalData as InternalCollapsingSpecGroup;

            if (group is null)
            {
                return;
            }

            var initialWin = group.InitialWin ?? 0;

            if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
            {
                // Counter 1 shows just the initial win.
                if (group.CollapsingCounter == 1)
                {
                    _totalWinController.ShowTotalWin(initialWin, 600);
                    return;
                }

                // Example: initial 5, rounds [3, 4, 6], counter 3 gives 5 + 3 + 4 = 12. Counter 0
                // gives Take(-1), an empty sequence, so only the initial win is shown.
                var previousRoundsWin = group.Groups.Take(group.CollapsingCounter - 1).Sum(round => round.RoundWin);
                var totalWin = initialWin + previousRoundsWin;

                _totalWinController.ShowTotalWin(totalWin, 600);
            }
        }

        /// <summary>
        /// Does nothing in the base game or on the starting free spin. Later free spins show the
        /// gap only when it exceeds 0.1.
        /// </summary>
        public override void OnStopEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
            {
                return;
            }

            var totalWinDelta = current.FreeSpinsInfo.TotalWin.GetValueOrDefault() - current.TotalWin;

            if (totalWinDelta > 0.1)
            {
                _totalWinController.ShowTotalWin(totalWinDelta, 600);
            }
        }

        // isFirstWin, not win because initial win can be equal to zero for multipliers
        private bool IsFirstCollapseWithWin(InternalCollapsingSpecGroup group)
        {
            // Counter 0 means no collapse has happened yet, so the first win is still to come.
            if (group.CollapsingCounter == 0)
            {
                return true;
            }

            // A null InitialWin makes "InitialWin < 0.1" false, so this returns false. Example:
            // counter 1, Groups[0] won 3, initial 0 gives true.
            return group.CollapsingCounter == 1
                   ? group.Groups[0].RoundWin > 0.1 && group.InitialWin < 0.1
                   : group.Groups.Take(group.CollapsingCounter - 1).All(round => round.RoundWin < 0.1)
                     && group.InitialWin < 0.1;
        }

        protected override void OnCollapseStateEntered(ISpinResponse current, ISpinResponse previous)
        {
            InternalCollapsingSpecGroup group = current.AdditionalData as InternalCollapsingSpecGroup;

            if (group is null)
            {
                return;
            }

            // No counter update when the first available round win is under 0.1.
            var firstRoundWin = Game176CollapseRoundHelper.GetFirstAvailableWin(group);

            if (firstRoundWin < 0.1)
            {
                return;
            }

            var initialWin = group.InitialWin ?? 0;

            if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
            {
                // Counter 0 shows the initial win.
                if (group.CollapsingCounter == 0)
                {
                    var testWin = initialWin;
                    _totalWinController.ShowTotalWin(testWin, 600);
                }
                else
                {
                    // Rounds before the current one are summed, and the current round's win is
                    // what the counter animates.
                    var previousRoundsWin = group.Groups
                        .Take(group.CollapsingCounter - 1)
                        .Sum(round => round.RoundWin);
                    var testWin = initialWin + previousRoundsWin;
                    // Requires the counter to be at most Groups.Count.
                    var currentRoundWin = group.Groups[group.CollapsingCounter - 1].RoundWin;
                    _totalWinController.AddCurrentWin(testWin, currentRoundWin, 600);
                }
            }
            else
            {
                var totalWinDelta = current.FreeSpinsInfo.TotalWin.GetValueOrDefault() - current.TotalWin;

                // A small gap means this spin's collapse wins are not yet in the free-spins total,
                // so the counter builds from the first win.
                if (totalWinDelta < 0.1)
                {
                    var featureWin = Game176CollapseRoundHelper.GetFirstWin(group);
                    
                    if (IsFirstCollapseWithWin(group))
                    {
                        _totalWinController.ShowTotalWin(featureWin, 600);
                    }
                    else
                    {
                        // Example: rounds [4, 6], counter 2, initial 0, first win 4 gives
                        // AddCurrentWin(4, 6, 600).
                        var previousRoundsWin = group.Groups
                                                    .Take(group.CollapsingCounter)
                                                    .Sum(round => round.RoundWin)
                                                + group.InitialWin.GetValueOrDefault()
                                                - Game176CollapseRoundHelper.GetFirstWin(group);

                        _totalWinController.AddCurrentWin(featureWin, previousRoundsWin, 600);
                    }
                }
                else
                {
                    // All rounds up to the counter plus the initial win. This is counted on top of
                    // the gap between the two totals.
                    var previousRoundsWin = group.Groups
                                                .Take(group.CollapsingCounter)
                                                .Sum(round => round.RoundWin)
                                            + initialWin;
                    
                    var featureWin = totalWinDelta;

                    _totalWinController.AddCurrentWin(featureWin, previousRoundsWin, 600);
                }
            }
        }
    }
}
