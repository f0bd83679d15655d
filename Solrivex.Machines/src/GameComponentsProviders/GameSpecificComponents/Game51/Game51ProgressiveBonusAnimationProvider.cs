/*
 * Schedules Game51 collect animations around collapsing wins. A response with no collapsing groups
 * is handled at once through ProgressiveAction. Otherwise collection waits for the
 * EndCollapseState hook, where CollapseProgressiveAction runs it once the collapse counter equals
 * the number of groups. Both paths share InternalProgressiveAction, which builds icon, flight and
 * progress actions for each collected position. The free spins hooks enable and disable the
 * actions provider.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents;
using System.Linq;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game51
{
    internal class Game51ProgressiveBonusAnimationProvider: ProgressiveBonusAnimationProvider
    {
        public Game51ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int maxCollectCount, bool resetWhenCollectingComplete, int minimalDuration = 0): base(container, marker, maxCollectCount, resetWhenCollectingComplete, minimalDuration)
        {
            _gameStateMachine.FreeSpinsRecovery.Exited += () => _progressiveBonusActionsProvider.EnableFeature(true);
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () => _progressiveBonusActionsProvider.EnableFeature(true);
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => _progressiveBonusActionsProvider.EnableFeature(false);
            // Prepends the deferred collect to EndCollapseState's existing enter action, or to a
            // zero-length action when there is none. LazyAction reads CurrentResponse only when
            // the state is entered.
            _gameStateMachine.EndCollapseState.EnterAction = 
                new SequenceAction(
                    new LazyAction( () => CollapseProgressiveAction(_gameStateMachine.CurrentResponse, marker) ),
                    _gameStateMachine.EndCollapseState.EnterAction ?? new EmptyIntervalAction(0));           
        }

        protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
        {
            
            var collapsingGroups = response.AdditionalData as InternalCollapsingSpecGroup;
            // When collapsing data exists with groups, nothing plays here; the EndCollapseState
            // hook does the work instead.
            if (collapsingGroups == null || !collapsingGroups.Groups.Any())
            {
                return InternalProgressiveAction(response, marker);
            }
           
            return new EmptyIntervalAction(0);
        }

        protected AbstractAction CollapseProgressiveAction(ISpinResponse response, string marker)
        {
            var collapsingGroups = response.AdditionalData as InternalCollapsingSpecGroup;
            // Example: with 3 groups, a counter of 3 plays the collection and a counter of 2
            // returns an empty action. A response without collapsing data also returns empty.
            if (collapsingGroups != null && collapsingGroups.Groups.Count == collapsingGroups.CollapsingCounter)
            {
                return InternalProgressiveAction(response, marker);
            }
            return new EmptyIntervalAction(0);
        }

        private AbstractAction InternalProgressiveAction(ISpinResponse response, string marker)
        {
            var jackpotSymbols = response.SpecialSymbolGroups;
            if (jackpotSymbols != null)
            {
                List<AbstractAction> actions = new List<AbstractAction>();

                foreach (var symbol in jackpotSymbols)
                {
                    if (symbol != null)
                    {
                        // A position is used only when it has a value and the group has a
                        // SymbolId; otherwise the group adds nothing.
                        foreach (int? position in symbol.Positions.Where(position => position.HasValue && symbol.SymbolId.HasValue))
                        {
                            // The win is read from PositionsWin at the same index only when both
                            // lists are the same length, with null read as 0; e.g. Positions {3,
                            // 7} and PositionsWin {null, 50} give wins 0 and 50. IndexOf finds the
                            // first match, so repeated positions share the first one's win.
                            double symbolWin = symbol.PositionsWin != null && symbol.PositionsWin.Count == symbol.Positions.Count
                                                   ? symbol.PositionsWin[symbol.Positions.IndexOf(position)] ?? 0
                                                   : 0;

                            // Each position plays its icon, flight and progress update in turn,
                            // since all are queued in one sequence.
                            actions.Add(_progressiveBonusActionsProvider.IconAnimationAction(position.Value));
                            actions.Add(_progressiveBonusActionsProvider.MovingSceneAction(position.Value));
                            actions.Add(_progressiveBonusActionsProvider.ProgressiveSceneAction(symbol.SymbolId.GetValueOrDefault(), symbolWin));
                        }
                    }
                }

                // The reset is appended only when enabled and the first group's CollectCount
                // equals the maximum; other groups' counts are not checked.
                if (_resetWhenCollectingComplete 
                    && jackpotSymbols.FirstOrDefault()!=null
                    && jackpotSymbols.FirstOrDefault().CollectCount == _maxCollectCount )
                {
                    actions.Add(_progressiveBonusActionsProvider.ResetAction());
                }
                return new SequenceAction(actions);
            }

            // Without special symbol groups there is nothing to collect, so a zero-length action
            // is returned.
            return new EmptyIntervalAction(0);
        }

    }
}
