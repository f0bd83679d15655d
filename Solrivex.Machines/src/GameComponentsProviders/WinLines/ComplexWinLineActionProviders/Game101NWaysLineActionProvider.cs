/*
 * Builds the win presentation for an N-ways game. The short pass runs first, followed by a step
 * that scales down the drawable index of every winning symbol, and then the full win-line cycle.
 * One short-pass instance serves both as ShortWinLineAction and as the first step of
 * WinLineAction, so both properties play the same object.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse;
using System.Linq;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game101NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        /// <summary>
        /// Read once at construction. The explicit cast throws InvalidCastException if the game
        /// engine is not a ReelsEngine.
        /// </summary>
        protected readonly ReelsEngine _reelEngine;

        public Game101NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) 
            : base(container, repeatWinLineSound)
        {
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        public override void Update(IReelSoundModel reelSound,
            List<Line> winLines,
            List<List<int>> viewReels,
            IList<ReelWinPostion> winPositions,
            IList<SpecialSymbolGroup> specialSymbolGroups,
            ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortWinLinesAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);

            // The lambda runs ChangeScatterFrames only when the sequence reaches this step, after
            // the short pass has played.
            var changeScatterAnimationAction =
                new FuncIntervalAction(() => ChangeScatterFrames(winLines, spinConfig), true);

            var shortWinLinesWithScatterAction = new SequenceAction(shortWinLinesAction, changeScatterAnimationAction);

            var winLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialNWaysAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // The full sequence reuses the short action, so the short pass always plays before the
            // cycling lines.
            WinLineAction =
                new SequenceAction(
                    shortWinLinesWithScatterAction,
                    winLinesAction);

            ShortWinLineAction = shortWinLinesWithScatterAction;
            SpecialLineAction = specialNWaysAction;
        }

        /// <summary>
        /// Gathers each symbol index that occurs in any win line, once, even when several lines
        /// share it. It then rewrites that symbol's drawable index on the stopped reels. Win
        /// positions are not included.
        /// </summary>
        private void ChangeScatterFrames(List<Line> winLines, ISpinConfig spinConfig)
        {
            var list = new List<int>();
            foreach (var line in winLines)
            {
                foreach (var index in line.IconsIndexes)
                {
                    if (!list.Contains(index))
                    {
                        list.Add(index);
                    }
                }
            }

            foreach (var index in list)
            {
                var line = index % _reelEngine.ReelConfig.ReelCount;
                var col = index / _reelEngine.ReelConfig.ReelCount;

                var entity = _reelEngine.GetReelStopedEntities((int)line, (int)col, true).FirstOrDefault();
                var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                // Both checks read the original value, so at most one branch applies. Integer
                // division keeps the leading digits: 305 becomes 3, 4012 becomes 4. Values up to
                // 99 are left as they are.
                if (drawableIndex > 99 &&
                    drawableIndex < 1000)
                {
                    // The component is removed and added again to replace its value.
                    entity.RemoveComponent("DrawableIndex");
                    entity.AddComponent("DrawableIndex", drawableIndex / 100);
                }

                if (drawableIndex > 999
                )
                {
                    entity.RemoveComponent("DrawableIndex");
                    entity.AddComponent("DrawableIndex", drawableIndex / 1000);
                }
            }
        }
    }
}
