/*
 * Anticipation animations for Game42 that, for a given reel, remove each anticipation whose win is
 * no longer possible, building one removal step per symbol group.
 */
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Actions;
using Pulse.Content;
using ReelEngine.Actions;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game42
{
    /// <summary>
    /// Removes symbols immideately, when no win possible
    /// </summary>
    class Game42AnticipationAnimationProvider : AnticipationAnimationProvider
    {
        public Game42AnticipationAnimationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager,
            bool stopPreviousAnticipationSound, bool stopSpinSound = true)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
        }

        public override AbstractAction RemoveAnticipations(int reel)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            foreach (var symbol in _symbols)
            {
                // Empty groups are skipped, and so are groups that can still win.
                if (symbol.Value.Count <= 0 || IsWinPossible(symbol.Key, reel))
                    continue;
                // On reels 3 and 5, removal waits until the reel before has changed direction or
                // stopped.
                if (reel == 3 || reel == 5)
                    actions.Add(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel - 1) || _reelsEngine.IsReelStoped(reel - 1)));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Clearing happens inside the action, so the symbols stay until the sequence
                    // reaches this step.
                    symbol.Value.Clear();
                    RemoveScene(symbol.Key);
                }));
            }
            // With nothing to remove, an empty action is returned rather than null.
            AbstractAction removeAnticipationScenes = actions.Count == 0 ? new EmptyIntervalAction() : new SequenceAction(actions);
            return removeAnticipationScenes;
        }
    }
}
