/*
 * Builds a one-pass morphing display of win lines: each win line is shown, its drawn polyline is
 * then morphed into the next line's shape, and afterwards each win position is shown and the line
 * node is cleared. It reuses the steps of MorphingWinLineAction and differs only in not wrapping
 * the sequence in a RepeatAction.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using System.Linq;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions
{
    public class CycledMorphingWinLineAction : MorphingWinLineAction
    {
        public CycledMorphingWinLineAction(ServiceContainer container, ILinesNode lineNode, ILinesModel lineModel, ISpinConfig spinConfig, List<Line> winLines, IList<ReelWinPostion> winPositions, IReelSoundModel reelSound, IGameResourcesProvider gameResourcesProvider, bool useSound) 
            : base(container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound, gameResourcesProvider, useSound) {}

        protected override AbstractAction Build()
        {
            if (WinLines.Count > 0 || WinPositions.Count > 0)
            {
                var actions = new List<AbstractAction>();
                WinLines.ForEach(line =>
                {
                    actions.Add(ProcessWinLine(line));
                    actions.Add(ChangeLineAction(line));
                });

                // The last queued step is the final line's morph back toward the first line, or a
                // blink-long wait for a single line. When win positions follow, that step is
                // dropped so the last line hands straight over to them.
                if (WinPositions.Count > 0 && actions.Count > 0)
                    actions.RemoveAt(actions.Count - 1);

                actions.AddRange(WinPositions.Select(ProcessWinPositions));

                return new SequenceAction(
                    new SequenceAction(actions),
                    new FuncIntervalAction(() => LineNode.Clear())
                    );
            }

            return new EmptyIntervalAction(0);
        }
    }
}
