/*
 * Plays win lines one after another, with a blur-style transition between consecutive lines, and
 * then plays each win position. Build turns every line into a sequence of multiplier processing,
 * clearing the line node and a WinLineAction. That sequence is followed by a transition to the
 * next line, built by ChangeLineAction and GetBlurAction. The transition runs two parallel
 * branches over the outgoing and incoming lines' icon entities. Each branch raises the sorting
 * layer, sets the transition frame, waits, drops the AnimIconFunction component and restores the
 * sorting layer.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class BlurWinLinesAction : ShortWinLinesAction
    {
        private readonly ServiceContainer _container;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly IIconModel _iconModel;
        private readonly bool _useSound;

        public BlurWinLinesAction(ServiceContainer container, ILinesNode lineNode, ILinesModel lineModel,
            ISpinConfig spinConfig, List<Line> winLines, IList<ReelWinPostion> winPositions, IReelSoundModel reelSound,
            bool useSound) : base(container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound)
        {
            // The cast requires the engine to be a ReelsEngine and throws InvalidCastException
            // otherwise; that type supplies the IconAnimationHelper used to look up entities.
            var gameEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = gameEngine.IconAnimationHelper;
            _container = container;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _useSound = useSound;
        }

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
                // When win positions follow, the last transition is dropped, so the positions
                // start right after the final line; that transition would wrap from the final line
                // back to the first. For example, lines A and B give [A, A→B, B, B→A], and the B→A
                // entry is removed.
                if (WinPositions.Count > 0)
                    if (actions.Count > 0)
                    {
                        actions.RemoveAt(actions.Count - 1);
                    }
                actions.AddRange(WinPositions.Select(ProcessWinPositions));
                return new SequenceAction(actions);
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Each win position is shown like a line: the line node is cleared, then a WinLineAction
        /// plays over a temporary Line whose icon indexes are the position's cells.
        /// </summary>
        protected AbstractAction ProcessWinPositions(ReelWinPostion winPosition)
        {
            return new SequenceAction(new List<AbstractAction>
            {
                new FuncIntervalAction(() => LineNode.Clear()),
                new WinLineAction(Container, new Line {IconsIndexes = winPosition.Positions},
                    _useSound)
            });
        }

        protected AbstractAction ProcessWinLine(Line line)
        {
            var winLineAction = new WinLineAction(_container, line, _useSound);
            // Multiplier processing and clearing are deferred steps, so they take effect when the
            // sequence reaches them rather than when Build runs.
            var actions = new List<AbstractAction>
            {
                new FuncIntervalAction(() => WinLineActionProvider.ProcessMultiplier(_container, line.Multiplier)),
                new FuncIntervalAction(() => LineNode.Clear()),
                winLineAction
            };
            return new SequenceAction(actions);
        }

        protected virtual AbstractAction ChangeLineAction(Line line)
        {
            // IndexOf returns the first match, so the next line is the one after that first
            // occurrence. Wrapping example: with three lines, the last line (index 2) gives 3,
            // which equals Count and becomes 0, so the transition goes back to the first line. A
            // single line has no partner and just waits BlinkDuration.
            var index = WinLines.IndexOf(line);
            ++index;

            if (index == WinLines.Count)
            {
                if (WinLines.Count > 1)
                {
                    index = 0;
                }
                else
                {
                    return new EmptyIntervalAction((int) SpinConfig.BlinkDuration);
                }
            }
            var nextLine = WinLines[index];
            var blurAction = GetBlurAction(line, nextLine);
            return blurAction;
        }

        private AbstractAction GetBlurAction(Line currentline, Line nextLine)
        {
            // Entities are looked up now, while the action is being built, so the transition acts
            // on the entities present at build time rather than at play time.
            var currentEntities = new List<Entity>();
            currentline.IconsIndexes.ForEach(pos =>
                currentEntities.AddRange(_iconAnimationHelper.GetEntities(pos)));
            var nextEntities = new List<Entity>();
            nextLine.IconsIndexes.ForEach(pos =>
                nextEntities.AddRange(_iconAnimationHelper.GetEntities(pos)));

            // Both branches start together. The current line's steps, including its 407 delay, and
            // the next line's steps each run in order within their own nested sequence.
            return new ParallelAction(
                new AbstractAction[]
                {
                    new SequenceAction(new List<AbstractAction>
                    {
                        new FuncIntervalAction(
                            () => currentEntities.ForEach(e => _iconModel.ChangeSortingLayer(e, true))),
                        new FuncIntervalAction(() => currentEntities.ForEach(e => _iconModel.SetFrameToTransition(e))),
                        new EmptyIntervalAction(
                            407),
                        new FuncIntervalAction(
                            () => currentEntities.ForEach(e => e.RemoveComponent("AnimIconFunction"))),
                        new FuncIntervalAction(() => currentEntities.ForEach(e => _iconModel.ChangeSortingLayer(e)))
                    }),
                    new SequenceAction(new List<AbstractAction>
                    {
                        new FuncIntervalAction(() => nextEntities.ForEach(e => _iconModel.SetFrameToTransition(e))),
                        new FuncIntervalAction(
                            () => nextEntities.ForEach(e => _iconModel.ChangeSortingLayer(e, true))),
                        new EmptyIntervalAction(
                            407),
                        new FuncIntervalAction(
                            () => nextEntities.ForEach(e => e.RemoveComponent("AnimIconFunction"))),
                        new FuncIntervalAction(() => nextEntities.ForEach(e => _iconModel.ChangeSortingLayer(e)))
                    })
                });
        }
    }
}
