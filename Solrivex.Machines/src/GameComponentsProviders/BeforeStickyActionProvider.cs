/*
 * Builds one action that plays the "show" animation on several reel icons at once. For each
 * position, a parallel pair starts the animation and adds a wait as long as that icon's longest
 * "show" animation, so the pair lasts until the icon finishes. All pairs run in parallel, so the
 * returned action ends when the slowest icon does.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class BeforeStickyActionProvider : GameComponentProvider
    {
        private readonly IconAnimationHelper _iconAnimationHelper;

        public BeforeStickyActionProvider(ServiceContainer container)
            : base(container)
        {
            // The cast assumes the game engine is a ReelsEngine and throws InvalidCastException if
            // it is not.
            var reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = reelsEngine.IconAnimationHelper;
        }

        public AbstractAction GetAction(IList<int?> positions, int? symbolGroupId, string marker)
        {
            var symbolsActions = new List<AbstractAction>();
            foreach (var position in positions)
            {
                var iconActions = new List<AbstractAction>();
                // A null entry becomes position 0. Copying to a loop-local gives each lambda its
                // own position.
                var iconPosition = position.GetValueOrDefault();
                iconActions.Add(new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(iconPosition, "show", false), true));
                // The duration is read when the action is built, not when it runs.
                iconActions.Add(new EmptyIntervalAction(_iconAnimationHelper.GetMaxAnimDuration(iconPosition, "show")));
                symbolsActions.Add(new ParallelAction(iconActions));
            }
            return new ParallelAction(symbolsActions);
        }
    }
}
