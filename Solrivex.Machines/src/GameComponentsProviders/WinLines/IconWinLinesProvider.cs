/*
 * Draws win lines one at a time on a timer for a selected icon, for the whole paytable or for a
 * single line number, keeping at most a configured number visible at once. Each Show method clears
 * the drawn lines and fills the list of line indexes to cycle through. It then sets the visible
 * cap and starts a timer whose ticks call AddNewLine. Configuration comes from lines.json; when
 * that file cannot be opened, the Show methods do nothing. HideWinLines clears the lines and
 * detaches the timer.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Json;
using reelengine.pcl.src.Utils;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    /// <summary>
    /// Deserialised from lines.json. Lines holds, for each line, the row it passes through on every
    /// reel; max counts of 0 or less fall back to the number of lines.
    /// </summary>
    public class WinLinesConfig
    {
        [JsonMember("lines")]
        public List<List<int>> Lines { get; set; }

        [JsonMember("maxPaytableWinLines")]
        public int MaxPaytableWinLines { get; set; }

        [JsonMember("maxIconWinLines")]
        public int MaxIconWinLines { get; set; }

        [JsonMember("speedPaytableWinLines")]
        public float SpeedPaytableWinLines { get; set; }

        [JsonMember("speedIconWinLines")]
        public float SpeedIconWinLines { get; set; }
    }

    public class IconWinLinesProvider : GameComponentProvider
    {
        private readonly WinLinesConfig _winLinesConfig;

        protected readonly ILinesNode LineNode;
        protected readonly ILinesModel LineModel;

        protected readonly SlotSession _session;

        private GameTimer _addLineTimer;

        /// <summary>
        /// The indexes to cycle through; the ones currently drawn, oldest first, follow below, then
        /// the next position in the cycle and the cap on drawn lines.
        /// </summary>
        private List<int> _iconWinLines;
        private List<int> _showingLines;
        private int _lastShowingLineIndex;
        private int _showingWinLinesMaxCount;

        public IconWinLinesProvider(ServiceContainer container) : base(container)
        {
            LineNode = container.GetService<ILinesNodeProvider>().LinesNode;
            LineModel = Container.GetService<ILinesModelProvider>().LinesModel;

            _session = container.GetService<SlotSession>();

            var contentManager = container.GetService<ISlotContentManagerProvider>().GetConfigContentManager();
            var stream = contentManager.OpenStream("lines.json");

            if(stream != null)
            {
                var reader = new JsonReader();
                var config = reader.Read(stream);

                _winLinesConfig = JsonDeserializer.Deserialize<WinLinesConfig>(config);
            }
        }

        /// <summary>
        /// Cycles through the lines that pass through the given reel and row, at the icon speed.
        /// </summary>
        public void ShowWinLines(int reel, int line)
        {
            if (_winLinesConfig != null)
            {
                LineNode.Clear();

                _showingLines = new List<int>();
                _iconWinLines = WinLineIndexes(reel, line);

                _lastShowingLineIndex = 0;
                _showingWinLinesMaxCount = _winLinesConfig.MaxIconWinLines > 0 ? _winLinesConfig.MaxIconWinLines : _winLinesConfig.Lines.Count;
                SetAddLineTimer(_winLinesConfig.SpeedIconWinLines);
            }
        }

        public void ShowAllLines()
        {
            if (_winLinesConfig != null)
            {
                LineNode.Clear();

                _showingLines = new List<int>();

                _iconWinLines = new List<int>();
                // Every line index from 0 to CurrentLine-1.
                for (int i = 0; i < _session.CurrentLine; i++)
                {
                    _iconWinLines.Add(i);
                }

                _lastShowingLineIndex = 0;
                _showingWinLinesMaxCount = _winLinesConfig.MaxPaytableWinLines > 0 ? _winLinesConfig.MaxPaytableWinLines : _winLinesConfig.Lines.Count;
                SetAddLineTimer(_winLinesConfig.SpeedPaytableWinLines);
            }
        }

        public void ShowLineByNumber(int lineNumber)
        {
            if (_winLinesConfig != null)
            {
                LineNode.Clear();

                _showingLines = new List<int>();

                _iconWinLines = new List<int>();
                _iconWinLines.Add(lineNumber - 1);

                _lastShowingLineIndex = 0;
                _showingWinLinesMaxCount = _winLinesConfig.MaxIconWinLines > 0 ? _winLinesConfig.MaxIconWinLines : _winLinesConfig.Lines.Count;
                SetAddLineTimer(_winLinesConfig.SpeedPaytableWinLines);
            }
        }

        /// <summary>
        /// On each timer tick, once the cap is reached and more lines remain to cycle, drops the
        /// oldest line, then draws the next one and wraps the cycle position. Example with 5 lines
        /// and a cap of 3: ticks draw 0, 1 and 2, then replace 0 with 3, 1 with 4, 2 with 0, and so
        /// on. With no more lines than the cap, all stay drawn and later ticks change nothing.
        /// </summary>
        private void AddNewLine()
        {
            if (_showingLines.Count == _showingWinLinesMaxCount && _showingLines.Count < _iconWinLines.Count)
            {
                // The first entry of _showingLines is always the oldest shown line.
                var showingLineIndex = _showingLines.ElementAt(0);
                var coloringLine = LineNode.GetByLineIndex(showingLineIndex);
                LineNode.Remove(coloringLine);
                _showingLines.RemoveAt(0);
            }

            if (_showingLines.Count < _iconWinLines.Count)
            {
                int addLineIndex = _iconWinLines[_lastShowingLineIndex];
                _showingLines.Add(addLineIndex);
                LineNode.Add(MakeColoringLines(addLineIndex));
                _lastShowingLineIndex++;
            }

            if (_lastShowingLineIndex >= _iconWinLines.Count)
            {
                _lastShowingLineIndex = 0;
            }
        }

        /// <summary>
        /// Works before any Show call, since the timer is only touched when it exists.
        /// </summary>
        public void HideWinLines()
        {
            LineNode.Clear();

            if(_addLineTimer != null)
            {
                _addLineTimer.Stop();
                _addLineTimer.Elapsed -= AddNewLine;
            }
        }

        /// <summary>
        /// Builds one white line from a clone of the model's line data and the model line's width.
        /// </summary>
        protected IEnumerable<ColoringLine> MakeColoringLines(int lineIndex)
        {
            var lines = new List<ColoringLine>();
            var lineData = LineModel.GetLineData(lineIndex).Clone();
            var lineWidth = LineModel.GetLine(lineIndex).Line.Width;
            lines.Add(new ColoringLine(Pulse.Color.White,
                new SlotWinLine(lineData, lineWidth, lineIndex, false)));
            return lines;
        }

        /// <summary>
        /// Returns the indexes, among the first CurrentLine lines, whose row on the given reel
        /// equals line; e.g. a line [1,1,1,1,1] matches reel 2, row 1.
        /// </summary>
        public List<int> WinLineIndexes(int reel, int line)
        {
            var result = new List<int>();
            for(int i=0; i<_session.CurrentLine; i++)
            {
                if(_winLinesConfig.Lines[i][reel] == line)
                {
                    result.Add(i);
                }
            }

            return result;
        }

        /// <summary>
        /// Detaches AddNewLine from any previous timer before replacing it, so an older timer no
        /// longer changes the drawn lines.
        /// </summary>
        private void SetAddLineTimer(float speed)
        {
            if(_addLineTimer != null)
            {
                _addLineTimer.Elapsed -= AddNewLine;
            }

            _addLineTimer = new GameTimer(speed, mode: GameTimer.TimerMode.ResetOnComplete);
            _addLineTimer.Elapsed += AddNewLine;
        }
    }
}
