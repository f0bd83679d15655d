/*
 * Builds this game's progressive-bonus animation and chooses when it plays, based on whether the
 * spin response carries collapsing data. If AdditionalData is an InternalCollapsingSpecGroup with
 * at least one group, the ProgressiveAction hook returns an empty action and the animation waits.
 * In that case the constructor puts a lazy CollapseProgressiveAction in front of
 * EndCollapseState's enter action, and it plays only when the group count equals the collapsing
 * counter. Both paths build the same sequence in InternalProgressiveAction, from the special
 * symbol groups whose Type equals the marker.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    using System.Linq;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Events;
    using ReelEngine.Actions.Infra;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    public class Game19ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
        public Game19ProgressiveBonusAnimationProvider(
            ServiceContainer container,
            string marker,
            int maxCollectCount,
            bool resetWhenCollectingComplete) :
            base(container, marker, maxCollectCount, resetWhenCollectingComplete)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // LazyAction reads CurrentResponse when the state is entered, not at construction; any
            // existing enter action still runs afterwards, and an empty action stands in when
            // there is none.
            gameStateMachine.EndCollapseState.EnterAction = new SequenceAction(
                new LazyAction(() => this.CollapseProgressiveAction(gameStateMachine.CurrentResponse, marker)),
                gameStateMachine.EndCollapseState.EnterAction ?? new EmptyIntervalAction(0));
        }

        protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
        {
            var specResult = response.AdditionalData as InternalCollapsingSpecGroup;
            if (specResult != null && specResult.Groups.Any())
            {
                return new EmptyIntervalAction(0);
            }

            return this.InternalProgressiveAction(response, marker);
        }

        protected AbstractAction CollapseProgressiveAction(ISpinResponse response, string marker)
        {
            var specResult = response.AdditionalData as InternalCollapsingSpecGroup;

            // With 3 groups and CollapsingCounter 3 the animation plays; otherwise the result is
            // empty. A response without collapsing data also returns empty here, because
            // ProgressiveAction has already handled that case.
            if (specResult != null && specResult.Groups.Count == specResult.CollapsingCounter)
            {
                return this.InternalProgressiveAction(response, marker);
            }

            return new EmptyIntervalAction(0);
        }

        private AbstractAction InternalProgressiveAction(ISpinResponse response, string marker)
        {
            // Null only when SpecialSymbolGroups is null; with no matching group the query is
            // empty, and the result is a SequenceAction with no children.
            var progressiveBonusGroup = response.SpecialSymbolGroups?.Where(group => group?.Type == marker);
            if (progressiveBonusGroup != null)
            {
                var animations = new System.Collections.Generic.List<AbstractAction>();

                foreach (var symbol in progressiveBonusGroup)
                {
                    if (symbol != null)
                    {
                        // Null positions are skipped, and a group with a null SymbolId contributes
                        // no positions at all.
                        foreach (var position in symbol.Positions.Where(position => position != null && symbol.SymbolId != null))
                        {
                            // Per-position wins are used only when both lists have the same
                            // length. IndexOf returns the first equal entry, so duplicate
                            // positions take the first one's win; a null win becomes 0.
                            var symbolWin = symbol.PositionsWin != null && symbol.PositionsWin.Count == symbol.Positions.Count
                                               ? symbol.PositionsWin[symbol.Positions.IndexOf(position)] ?? 0
                                               : 0;

                            // Each position adds three steps in order: icon animation, the moving
                            // scene flight, then the progressive step.
                            animations.Add(_progressiveBonusActionsProvider.IconAnimationAction(position.Value));
                            animations.Add(_progressiveBonusActionsProvider.MovingSceneAction(position.Value));
                            animations.Add(_progressiveBonusActionsProvider.ProgressiveSceneAction(
                                               symbol.SymbolId ?? 0,
                                               symbolWin));
                        }
                    }
                }

                // Only the first matching group's CollectCount is compared; a null CollectCount
                // never equals the maximum, so no reset is added.
                if (_resetWhenCollectingComplete
                    && progressiveBonusGroup.FirstOrDefault()?.CollectCount == _maxCollectCount)
                {
                    animations.Add(_progressiveBonusActionsProvider.ResetAction());
                }

                return new SequenceAction(animations);
            }

            return new EmptyIntervalAction(0);
        }
    }
}
