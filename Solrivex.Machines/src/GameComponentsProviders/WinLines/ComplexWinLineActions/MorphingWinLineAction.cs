/*
 * Plays win lines one after another on a lines node, morphing the drawn polyline of each line into
 * the next one's shape between them, then shows any win positions. All of this sits inside a
 * RepeatAction that is followed by clearing the node. ProcessWinLine applies the multiplier,
 * redraws the node with one white coloring line and runs a WinLineAction. ChangeLineAction builds
 * a parallel set of point and color interpolations that write into a cloned point list, which is
 * also assigned to the coloring line on the node, so each animation frame reshapes the line being
 * shown. Point lists of different lengths are padded first so points can be paired by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Graphics;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions
{
    public class MorphingWinLineAction : ShortWinLinesAction
    {
        /// <summary>
        /// Duration passed to every point and color interpolation of a morph.
        /// </summary>
        private const int AnimationDuration = 500;
        private readonly ServiceContainer _container;
        private readonly bool _useSound;

        public MorphingWinLineAction(ServiceContainer container, ILinesNode lineNode, ILinesModel lineModel, ISpinConfig spinConfig, List<Line> winLines, IList<ReelWinPostion> winPositions, IReelSoundModel reelSound, IGameResourcesProvider gameResourcesProvider, bool useSound) 
            : base(container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound)
        {
            _container = container;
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

                // With win positions queued next, the last line's trailing morph (toward the first
                // line, or a blink-long wait for a single line) is removed so the positions follow
                // directly.
                if (WinPositions.Count > 0 && actions.Count > 0)
                    actions.RemoveAt(actions.Count - 1);

                actions.AddRange(WinPositions.Select(ProcessWinPositions));

                // The node is cleared only after the RepeatAction completes.
                return new SequenceAction(
                    new RepeatAction(new SequenceAction(actions)),
                    new FuncIntervalAction(() => LineNode.Clear())
                    );
            }

            return new EmptyIntervalAction(0);
        } 

        protected AbstractAction ProcessWinLine(Line line)
        {
            var winLineAction = new WinLineAction(_container, line, _useSound);
            // Order matters: the multiplier is handled first, the node is emptied so only this
            // line is drawn, a fresh coloring line is added, and only then does the WinLineAction
            // run.
            var actions = new List<AbstractAction>
                          {
                              new FuncIntervalAction(() => WinLineActionProvider.ProcessMultiplier(_container, line.Multiplier)), 
                              new FuncIntervalAction(() => LineNode.Clear()), 
                              new FuncIntervalAction(() => LineNode.Add(MakeColoringLines(line))),  
                              winLineAction
                          };
            return new SequenceAction(actions);
        }

        protected AbstractAction ProcessWinPositions(ReelWinPostion winPosition)
        {
            // Win positions get no morph: the node is cleared and the positions play as an ad-hoc
            // Line built from their icon indexes.
            return new SequenceAction(
                    new FuncIntervalAction(() => LineNode.Clear()), 
                    new WinLineAction(Container, new Line {IconsIndexes = winPosition.Positions}, _useSound)
				);
        }

        /// <summary>
        /// Returns one white coloring line built on a Clone of the model's point data rather than
        /// on the list GetLineData returns.
        /// </summary>
        protected IEnumerable<ColoringLine> MakeColoringLines(Line line)
        {
            var lines = new List<ColoringLine>();
            var currentData = LineModel.GetLineData(line.LineIndex).Clone();
            var width = LineModel.GetLine(line.LineIndex).Line.Width;
            lines.Add(new ColoringLine(Color.White, new SlotWinLine(currentData, width, line.LineIndex)));
            return lines;
        }

        /// <summary>
        /// Picks the line after the given one in WinLines and wraps from the last back to the
        /// first; with three lines, the line at index 2 gives 3, which equals Count and becomes 0.
        /// A lone win line has nothing to morph into, so its step is just a wait of
        /// SpinConfig.BlinkDuration.
        /// </summary>
        protected virtual AbstractAction ChangeLineAction(Line line)
        {
            var index = WinLines.IndexOf(line);
            index++;

            if (index == WinLines.Count)
            {
                if (WinLines.Count > 1)
                {
                    index = 0;
                }
                else
                {
                    return new EmptyIntervalAction(SpinConfig.BlinkDuration);
                }
            }

            var nextLine = WinLines[index];
            var actions = InterpolateLineDataAction(line, nextLine);
            // All point and color interpolations run together, so the whole morph lasts one
            // AnimationDuration.
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Produces two interpolations per point pair: one moves the point and one blends its
        /// color, from the current line's shape to the next line's.
        /// </summary>
        private List<AbstractAction> InterpolateLineDataAction(Line line, Line nextLine)
        {
            var currentLineData = LineModel.GetLineData(line.LineIndex).Clone();
            var nextLineData = LineModel.GetLineData(nextLine.LineIndex).Clone();

            // When the point counts differ, every point of either line is visited in X order. A
            // point from the current line is added to the next line's list and any other point to
            // the current line's list, each at the spot matching its X, so the points can
            // afterwards be paired by index.
            if (currentLineData.Count != nextLineData.Count)
            {
                var totalData = new List<PolylineDataItem>(currentLineData.Concat(nextLineData).OrderBy(s => s.Point.X));
                foreach (var data in totalData)
                {
                    if (currentLineData.Contains(data))
                    {
                        AddToItemsCollection(nextLineData, data);
                    }
                    else
                    {
                        AddToItemsCollection(currentLineData, data);
                    }
                }
            }

            var actions = new List<AbstractAction>();
            // Lists of equal length skip the merge and are paired purely by index, whatever their
            // X values.
            for (int i = 0; i < currentLineData.Count; i++)
            {
                var dataItem = currentLineData[i];
                var nextDataItem = nextLineData[i];
                // Each callback keeps its own copy of the index; capturing the loop variable i
                // would make every callback see i's final value.
                int index = i;
                var interpolateDataPointsAction = new InterpolateIntervalAction<Vector2D>().WithParameters(
                    AnimationDuration,
                    dataItem.Point,
                    nextDataItem.Point,
                    Morph,
                    d => ChangeDataPosition(d, currentLineData, index, line.LineIndex));

                var interpolateDataColors = new InterpolateIntervalAction<Color>().WithParameters(AnimationDuration,
                    dataItem.Color,
                    nextDataItem.Color,
                    Color.LinearInterpolation,
                    c => ChangeDataColor(c, currentLineData, index, line.LineIndex));
                actions.Add(interpolateDataPointsAction);
                actions.Add(interpolateDataColors);
            }

            return actions;
        }

        /// <summary>
        /// Swaps in a new item at the slot, keeping its color, then hands the whole list to the
        /// coloring line currently on the node for this line index. If the node no longer holds
        /// that line, only the local list changes.
        /// </summary>
        private void ChangeDataPosition(Vector2D d, List<PolylineDataItem> currentLineData, int currentIndex, int lineIndex)
        {
            currentLineData[currentIndex] = new PolylineDataItem(d, currentLineData[currentIndex].Color);
            var coloringLine = LineNode.GetByLineIndex(lineIndex);
            if (coloringLine != null)
            {
                coloringLine.Line.Data = currentLineData;
            }
        }

        /// <summary>
        /// Mirrors ChangeDataPosition but replaces the color and keeps the point; both callbacks
        /// share one list, so each keeps the other's latest update.
        /// </summary>
        private void ChangeDataColor(Color c, List<PolylineDataItem> currentLineData, int currentIndex, int lineIndex)
        {
            currentLineData[currentIndex] = new PolylineDataItem(currentLineData[currentIndex].Point, c);
            var coloringLine = LineNode.GetByLineIndex(lineIndex);
            if (coloringLine != null)
            {
                coloringLine.Line.Data = currentLineData;
            }
        }

        /// <summary>
        /// Interpolates X and Y separately and truncates each to an int through Point, so a value
        /// of 12.5 becomes 12.
        /// </summary>
        private static Vector2D Morph(Vector2D start, Vector2D to, float amount)
        {
            var dataItem = new Vector2D(new Point((int)MathHelper.LinearInterpolation(start.X, to.X, amount), (int)MathHelper.LinearInterpolation(start.Y, to.Y, amount)));
            return dataItem;
        }

        /// <summary>
        /// Inserts a point at dataItem's X into an X-ordered list, before the first point whose X
        /// is not smaller, taking that point's color.
        /// </summary>
        private void AddToItemsCollection(List<PolylineDataItem> data, PolylineDataItem dataItem)
        {
            int i = 0;
            for (; i < data.Count; i++)
            {
                if (data[i].Point.X >= dataItem.Point.X)
                {
                    break;
                }
            }
            if (i < data.Count)
            {
                float y = data[i].Point.Y;
                // Between two existing points, Y is placed on the straight segment joining them:
                // xDiff is (nextX - prevX) / (itemX - prevX) and newY equals prevY + (nextY -
                // prevY) / xDiff. For prev (0, 10), next (100, 30) and X 25, xDiff is 4 and newY
                // is (20 + 40) / 4 = 15. If the X values match after int truncation, or the item
                // lies left of the first point, the next point's Y is kept.
                if ((int)data[i].Point.X != (int)dataItem.Point.X && i > 0)
                {
                    float prevX = data[i - 1].Point.X;
                    float nextX = data[i].Point.X;
                    float itemX = dataItem.Point.X;
                    float xDiff = ((nextX - prevX) / (itemX - prevX));
                    float prevY = data[i - 1].Point.Y;
                    float nextY = data[i].Point.Y;
                    float newY = ((nextY - prevY + prevY * xDiff) / (xDiff));
                    y = newY;
                }
                data.Insert(i, new PolylineDataItem(new Vector2D(dataItem.Point.X, y), data[i].Color));
            }
            else
            {
                // Past the last point, the item is appended at the last point's Y and color.
                i--;
                data.Add(new PolylineDataItem(new Vector2D(dataItem.Point.X, data[i].Point.Y), data[i].Color));
            }
        }
    }
}
