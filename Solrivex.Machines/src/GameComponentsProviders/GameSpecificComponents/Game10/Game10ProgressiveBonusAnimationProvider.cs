/*
 * Turns a spin response into one sequence of progressive-bonus actions. For each special-symbol
 * group whose Type matches the marker, and for each usable position in it, the icon animation
 * plays first. The moving scene and the meter update then run in parallel. The per-position
 * actions come from _progressiveBonusActionsProvider, whose step counter advances as they are
 * built, so the order of this loop is also the order of play. A final reset may be appended once
 * the collection is complete.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game10
{
    public class Game10ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
        public Game10ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int maxCollectCount, bool resetWhenCollectingComplete)
            : base(container, marker, maxCollectCount, resetWhenCollectingComplete, 0) { }


        protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
        {
            // Null groups are skipped, and a null group list makes the result null, which leads to
            // a zero-length action.
            var specialsymbmols = response.SpecialSymbolGroups?.Where(group => group?.Type == marker);
            AbstractAction resultAction;
            if (specialsymbmols != null)
            {
                var actionList = new List<AbstractAction>();
                foreach (var symbol in specialsymbmols)
                {
                    if (symbol == null)
                    {
                        continue;
                    }

                    // A group without a SymbolId contributes no positions at all, and null
                    // positions are dropped.
                    var positions = symbol.Positions.Where(position => position != null && symbol.SymbolId != null);
                    foreach (var positionNullable in positions)
                    {
                        // A per-position win is used only when PositionsWin has the same count as
                        // Positions; otherwise the win is 0. IndexOf returns the first match, so
                        // duplicate position values share the first one's win. A null win also
                        // becomes 0.
                        var positionWin = symbol.PositionsWin != null && symbol.PositionsWin.Count == symbol.Positions.Count
                            ? symbol.PositionsWin[symbol.Positions.IndexOf(positionNullable)] ?? 0
                            : 0;

                        actionList.Add(_progressiveBonusActionsProvider.IconAnimationAction(positionNullable.Value));
                        actionList.Add(new ParallelAction(
                            _progressiveBonusActionsProvider.MovingSceneAction(positionNullable.Value),
                            _progressiveBonusActionsProvider.ProgressiveSceneAction(symbol.SymbolId.Value, positionWin)));
                    }
                }
                // Appended once, after all positions. It requires reset-on-complete to be enabled
                // and the first matching group's CollectCount to equal the maximum; with no
                // matching group, the null-conditional result does not compare equal.
                if (_resetWhenCollectingComplete && specialsymbmols.FirstOrDefault()?.CollectCount == _maxCollectCount)
                {
                    actionList.Add(_progressiveBonusActionsProvider.ResetAction());
                }

                resultAction = new SequenceAction(actionList);
            }

            else
            {
                resultAction = new EmptyIntervalAction(0);
            }

            return resultAction;
        }
    }
}
