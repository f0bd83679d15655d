/*
 * Builds a repeating win presentation for flying-feature lines. Each win line first applies its
 * multiplier, then runs the moving-scene action and a win line action side by side. Win positions
 * follow the lines in the same sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    public class FlyingFeatureWinLineAction : ShortFlyingFeatureWinLineAction
    {
        /// <summary>
        /// Passed to every WinLineAction built for a line.
        /// </summary>
        private readonly bool _useSound;

        public FlyingFeatureWinLineAction(ServiceContainer container, ILinesNode lineNode, ILinesModel lineModel, 
            ISpinConfig spinConfig,
            List<Line> winLines, IList<ReelWinPostion> winPositions, IReelSoundModel reelSound, 
            IHierarchicContentManager contentManager, string featureSceneName, int flyDuration,
            FlyingFeatureWinLineDirection direction,
            bool useSound = false)
            : base(container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound, contentManager, featureSceneName, flyDuration, direction)
        {
            _useSound = useSound;
        }

        protected override AbstractAction Build()
        {
            // With no lines and no positions, an instant empty action is returned instead of an
            // endless repeat of nothing.
            if (WinLines.Count > 0 || WinPositions.Count > 0)
            {
                var actions = new List<AbstractAction>();
                WinLines.ForEach(line => 
                {
                    actions.Add(ProcessWinLine(line)); 
                });
                actions.AddRange(WinPositions.Select(ProcessWinPositions));
                // The whole sequence repeats, so the presentation loops until something stops it.
                return new RepeatAction(new SequenceAction(actions));
            }

            return new EmptyIntervalAction(0);
        }

        protected AbstractAction ProcessWinLine(Line line)
        {
            // Multiplier processing completes before the parallel part starts.
            return new SequenceAction(
                new FuncIntervalAction(() => WinLineActionProvider.ProcessMultiplier(Container, line.Multiplier), doActionOnEnd: true),
                new ParallelAction(
                    GetMovingSceneLineAction(line),
                    new WinLineAction(Container, line, _useSound)
                )
            );
        }
    }
}
