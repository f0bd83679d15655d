/*
 * Turns two polyline sheets into drawable lines: one sheet gives the win lines by index, the other
 * gives one closed outline per symbol cell. Each line is kept paired with its source PolylineData.
 * Lookups past the end return a shared placeholder instead of throwing. LinesNode holds a list of
 * ColoringLine and draws all of them in one alpha-blended quad batch, tinting each by its own
 * colour times the node's world colour.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;
using ReelEngine.Utils;
using Pulse;
using Pulse.Scene;
using Pulse.Graphics;
using Pulse.Renderers;

namespace ReelEngine.DefaultGame.GameComponents {
    public class LinesModel : ILinesModel {
        /// <summary>
        /// Placeholder data: two points, both at the origin.
        /// </summary>
        private readonly PolylineData _emptyLineData;
        private readonly ColoringLine _emptyPolyline;
        private readonly int _reelsCount;
        private readonly List<System.Tuple<ColoringLine, PolylineData>> _lines = new List<System.Tuple<ColoringLine, PolylineData>>();
        private readonly List<System.Tuple<ColoringLine, PolylineData>> _symbolLines = new List<System.Tuple<ColoringLine, PolylineData>>();

        public LinesModel(PolylineSheet linesData, PolylineSheet symbolsBoundData, float lineWidth, uint reelsCount) {
            var emptyItem = new PolylineDataItem(Vector2D.Zero, Color.Yellow);
            _emptyLineData = new PolylineData( new[] {
                emptyItem,
                emptyItem
            });

            // Transparent, zero width and index -1, so the placeholder draws nothing visible and
            // matches no real line index, since real ones start at 0.
            _emptyPolyline = new ColoringLine(Color.Transparent, new SlotWinLine(new List<PolylineDataItem>(_emptyLineData.Points), 0f, -1, false));
            _reelsCount = (int)reelsCount;
            _lines = MakeLines(linesData, lineWidth, false);
            _symbolLines = MakeLines(symbolsBoundData, lineWidth, true);
        }

        /// <summary>
        /// One entry per sheet line, in sheet order, so a line's list position equals the index
        /// given to its SlotWinLine.
        /// </summary>
        private static List<System.Tuple<ColoringLine, PolylineData>> MakeLines(PolylineSheet linesData, float lineWidth, bool isClosedLine) {
            var polylines = new List<System.Tuple<ColoringLine, PolylineData>>();
            for (int lineIndex = 0; lineIndex < linesData.Lines.Length; lineIndex++)
                polylines.Add(MakeLine(linesData, lineWidth, isClosedLine, lineIndex));
            return polylines;
        }

        private static System.Tuple<ColoringLine, PolylineData> MakeLine(PolylineSheet lineData, float lineWidth, bool isClosedLine, int index) {
            // The SlotWinLine gets a new list built from the sheet's points, and is drawn white
            // with the given width.
            var line = new ColoringLine(Color.White, new SlotWinLine(new List<PolylineDataItem>(lineData.Lines[index].Points), lineWidth, index, isClosedLine));

            return new System.Tuple<ColoringLine, PolylineData>(line, lineData.Lines[index]);
        }
        
        public ColoringLine GetLine(int lineIndex) {
            return _lines.Count > lineIndex ? _lines[lineIndex].Item1 : _emptyPolyline;
        }
        public PolylineData GetLineData(int lineIndex) {
            return _lines.Count > lineIndex ? _lines[lineIndex].Item2 : _emptyLineData;
        }

        public int LinesCount { get { return _lines.Count; } }

        /// <summary>
        /// Accepts square cells or width 1, otherwise throws; beyond that check, width and height
        /// are unused. Cells are stored row by row: with 5 reels, x=2 and y=1 give offset 7.
        /// </summary>
        public ColoringLine GetRectangle(int x, int y, int width, int height) {
            if (width != height && width != 1)
                throw new System.NotImplementedException();
            var offset = y * _reelsCount + x;
            return _symbolLines.Count > offset ? _symbolLines[offset].Item1 : _emptyPolyline;
        }
        public PolylineData GetRectangleData(int x, int y, int width, int height) {
            if (width != height && width != 1)
                throw new System.NotImplementedException();
            var offset = y * _reelsCount + x;
            return _symbolLines.Count > offset ? _symbolLines[offset].Item2 : _emptyLineData;
        }
    }
    public class LinesNode : Node, ILinesNode {
        private readonly Effect _effect;

        /// <summary>
        /// Quads reserved in the batch for each line.
        /// </summary>
        private const int QuadCount = 10;

        public Texture2D Texture;
        
        protected List<ColoringLine> DrawableLines = new List<ColoringLine>();

        public LinesNode(Game game): base(game) {
            _effect = new ColorModulation(RenderSupport);
        }

        public override void Draw(Pulse.GameTime time, Pulse.Graphics.Batching.Batcher batcher) {
            // An empty list skips the state push and the batch entirely.
            if (Length > 0) {
                batcher.PushStates(RenderSupport.BlendStatesManager.AlphaBlend, _effect);
                var quadBatcher = batcher.UseQuadBatcher();

                quadBatcher.PrepareBatch(Texture, QuadCount * Length);

                for (var i = 0; i < Length; ++i) {
                    var coloringLine = DrawableLines[i];
                    var line = coloringLine.Line;
                    // Vertex count divided by four through a right shift: 40 vertices give 10, the
                    // value passed to AddQuads.
                    var arrow = line.Vertices.Length >> 2;
                    QuadHelper.AddQuads(TransformModel.WorldPosition, line.Vertices, arrow,
                        TransformModel.Origin, TransformModel.WorldTransform, coloringLine.Color * TransformModel.WorldColor,
                        quadBatcher);
                }
                // Restores the blend state and effect pushed above.
                batcher.PopStates();
            }

        }

        public void Add(ColoringLine line) {
            DrawableLines.Add(line);
        }

        public void Add(IEnumerable<ColoringLine> lines) {
            lines.ForEach(Add);
        }

        /// <summary>
        /// An out-of-range index returns the first line; on an empty list the indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ColoringLine Get(int index) {
            if (index < DrawableLines.Count) {
                return DrawableLines[index];
            }
            return DrawableLines[0];
        }

        /// <summary>
        /// Returns the first line whose SlotWinLine index matches, or null when none matches or the
        /// list is empty.
        /// </summary>
        public ColoringLine GetByLineIndex(int index) {
            if (DrawableLines.Count > 0) {
                var res = DrawableLines.FirstOrDefault(d => d.Line.LineIndex == index);
                if(res != null) {
                    var i = res.Line.LineIndex;
                }
                return res;
            }
            return null;
        }

        public void Remove(ColoringLine line) {
            DrawableLines.Remove(line);
        }

        public void Clear() {
            DrawableLines.Clear();
        }

        public int Length {
            get { 
                return DrawableLines.Count;
            }
        }
    }
}
