/*
 * Times the Game33 progressive collect animation around collapse cascades and resets the
 * progressive when collecting is complete. For a response without collapsing groups, the base
 * ProgressiveAction hook plays the collect at once. For a collapsing spin it returns nothing, and
 * the action prepended to EndCollapseState plays the collect once, on the cascade whose counter
 * equals the group count. Entering Accelerate resets the progressive when a marked group has
 * reached the maximum collect count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game33
{
    public class Game33ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
        public Game33ProgressiveBonusAnimationProvider(ServiceContainer container, 
                                                       string marker, 
                                                       int maxCollectCount, 
                                                       bool resetWhenCollectingComplete) : 
            base(container, marker, maxCollectCount, resetWhenCollectingComplete, 0)
        {
            GameStateMachine<ISpinResponse> fsm = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // The LazyAction builds the collect only when the state is entered, so it reads the
            // response current at that moment. The collect runs before any enter action that was
            // already there, and an empty action stands in when there was none.
            fsm.EndCollapseState.EnterAction = new SequenceAction(
                new LazyAction(() => CollapseProgressiveAction(fsm.CurrentResponse, marker)),
                fsm.EndCollapseState.EnterAction ?? new EmptyIntervalAction(0));

            // The response is read from the state machine on each entry, not captured once at
            // construction.
            fsm.Accelerate.Entered += () => OnAccelerateEntered(fsm.CurrentResponse);
        }

        protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
        {
            // Plays now when the response is not a collapsing spin or has no collapse groups, and
            // otherwise returns an empty action and leaves the collect to
            // CollapseProgressiveAction.
            if (!(response.AdditionalData is InternalCollapsingSpecGroup collapseSpinData) || !collapseSpinData.Groups.Any())
            {
                return InternalProgressiveAction(response);
            }
            else
                return new EmptyIntervalAction(0);
        }

        protected AbstractAction CollapseProgressiveAction(ISpinResponse response, string marker)
        {
            // With 3 groups, counters 1 and 2 return an empty action and counter 3 plays the
            // collect, so it runs once, after the last cascade.
            if (response.AdditionalData is InternalCollapsingSpecGroup collapseSpinData && 
                collapseSpinData.Groups.Count == collapseSpinData.CollapsingCounter)
            {
                return InternalProgressiveAction(response);
            }
            else
                return new EmptyIntervalAction(0);
        }

        private AbstractAction InternalProgressiveAction(ISpinResponse response)
        {
            IEnumerable<SpecialSymbolGroup> symbols = GetSymbolsByMarker(response, _marker);
            var actions = new List<AbstractAction>();

            if (symbols is null || !symbols.Any())
            {
                return new EmptyIntervalAction(0);
            }

            foreach (SpecialSymbolGroup symbol in symbols)
            {
                var individualSymbolActions = new List<AbstractAction>();

                // Positions that are null are skipped, and a group whose SymbolId is null
                // contributes no actions at all.
                foreach (int? position in symbol.Positions.Where(position => position != null && symbol.SymbolId != null))
                {
                    // The win comes from PositionsWin at the same index as the position, but only
                    // when both lists have the same length, and otherwise it is 0. Positions [4,7]
                    // with wins [10,25] give 25 for position 7, and a null entry gives 0.
                    double win = symbol.PositionsWin != null && symbol.PositionsWin.Count == symbol.Positions.Count ? symbol.PositionsWin[symbol.Positions.IndexOf(position)] ?? 0 : 0;
                    // The icon animation runs alongside the flight and progressive step, and
                    // positions within a group, then the groups, play one after another.
                    individualSymbolActions.Add(new ParallelAction(
                        _progressiveBonusActionsProvider.IconAnimationAction((int)position),
                        new SequenceAction(
                            _progressiveBonusActionsProvider.MovingSceneAction((int)position),
                            _progressiveBonusActionsProvider.ProgressiveSceneAction((int)symbol.SymbolId, win)
                        )
                    ));
                }

                actions.Add(new SequenceAction(individualSymbolActions));
            }

            return new SequenceAction(actions);
        }

        private void OnAccelerateEntered(ISpinResponse response)
        {
            IEnumerable<SpecialSymbolGroup> symbols = GetSymbolsByMarker(response, _marker);

            if (symbols != null && symbols.Any())
            {
                foreach (SpecialSymbolGroup symbol in symbols)
                {
                    // Resets at most once per entry, on the first marked group whose CollectCount
                    // equals _maxCollectCount, and only when _resetWhenCollectingComplete is set.
                    if (_resetWhenCollectingComplete && symbol.CollectCount == _maxCollectCount)
                    {
                        _progressiveBonusActionsProvider.Reset();
                        break;
                    }
                }
            }
        }

        private IEnumerable<SpecialSymbolGroup> GetSymbolsByMarker(ISpinResponse response, string marker)
        {
            // Null groups yield an empty sequence, and otherwise only groups whose Type equals the
            // marker exactly are kept.
            return response.SpecialSymbolGroups is null
                ? Enumerable.Empty<SpecialSymbolGroup>()
                : response.SpecialSymbolGroups.Where(group => group.Type == marker);
        }
    }
}
