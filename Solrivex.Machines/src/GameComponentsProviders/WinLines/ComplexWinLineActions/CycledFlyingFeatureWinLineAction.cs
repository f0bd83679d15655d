/*
 * Plays every win line and then every win position in one sequence, with no transition between
 * items, reusing FlyingFeatureWinLineAction's per-item actions. The constructor forwards all its
 * arguments to the base and fixes the base's final flag to false.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions
{
    public class CycledFlyingFeatureWinLineAction : FlyingFeatureWinLineAction
    {
        public CycledFlyingFeatureWinLineAction(ServiceContainer container, ILinesNode lineNode, ILinesModel lineModel,
            ISpinConfig spinConfig, List<Line> winLines, IList<ReelWinPostion> winPositions, IReelSoundModel reelSound,
            IHierarchicContentManager contentManager, string featureSceneName, int flyDuration,
            FlyingFeatureWinLineDirection direction)
            : base(container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound, contentManager,
                featureSceneName, flyDuration, direction, false)
        {
        }

        protected override AbstractAction Build()
        {
            // With neither lines nor positions, a zero-length action is returned, so callers still
            // get something to run.
            if (WinLines.Count > 0 || WinPositions.Count > 0)
            {
                var actions = new List<AbstractAction>();
                WinLines.ForEach(line => actions.Add(ProcessWinLine(line)));
                actions.AddRange(WinPositions.Select(ProcessWinPositions));
                return new SequenceAction(actions);
            }
            return new EmptyIntervalAction(0);
        }
    }
}
