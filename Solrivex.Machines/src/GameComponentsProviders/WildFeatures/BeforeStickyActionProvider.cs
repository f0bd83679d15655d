/*
 * Builds one parallel action that plays the "show" animation on each given icon position, waits
 * for that animation's longest duration, and then stops it. The constructor takes the
 * IconAnimationHelper from the reels engine, and every step goes through that helper.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class BeforeStickyActionProvider : GameComponentProvider
    {
        private readonly IconAnimationHelper _iconAnimationHelper;

        public BeforeStickyActionProvider(ServiceContainer container) : base(container)
        {
            var gameEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;

            _iconAnimationHelper = gameEngine.IconAnimationHelper;
        }

        /// <summary>
        /// Each position gets its own start, wait and stop sequence. The sequences run in parallel,
        /// so the whole action lasts as long as the longest "show" animation.
        /// </summary>
        public AbstractAction GetAction(IList<int?> positions, int? symbolGroupId, string marker)
        {
            var firstPositionActions = new List<AbstractAction>();
            foreach (var position in positions)
            {
                var iconActions = new List<AbstractAction>();
                // A null position becomes 0. The copy into a local gives each lambda its own
                // value.
                var iconPosition = position.GetValueOrDefault();

                iconActions.Add(new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(iconPosition, "show", false), true));
                // The duration is read when GetAction is called, not when the sequence runs.
                iconActions.Add(new EmptyIntervalAction(_iconAnimationHelper.GetMaxAnimDuration(iconPosition, "show")));
                iconActions.Add(new FuncIntervalAction(() =>_iconAnimationHelper.StopAnimOnIcon(iconPosition, "show", false), true));

                firstPositionActions.Add(new SequenceAction(iconActions));
            }

            AbstractAction beforeStickyAction = new ParallelAction(firstPositionActions);

            return beforeStickyAction;
        }
    }
}
