/*
 * Plays every win line and win position one at a time, highest win first, each as a WinLineAction
 * followed by a pause of 200, with the whole sequence wrapped in a RepeatIntervalAction. Win
 * positions are turned into Line objects so both kinds can be sorted and played the same way.
 */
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


namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions
{
    internal class NWaysLinesAction : ShortNWaysLinesAction
    {
        private readonly ServiceContainer _container;
        private readonly bool _useSound;

        public NWaysLinesAction(ServiceContainer container, List<Line> winLines, IList<ReelWinPostion> winPositions, ISpinConfig spinConfig, bool useSound) 
            : base(container, winLines, winPositions, spinConfig)
        {
            _container = container;
            _useSound = useSound;
        }

        protected override AbstractAction Build()
        {         
            var winLinesSorted = GetSortedWinLinesWithWinPositions();
            // With no lines and no positions there is nothing to play, so a zero-length wait is
            // returned instead of an empty repeat.
            if (!winLinesSorted.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var winlinesFuncs = new List<AbstractIntervalAction>();
            foreach (var winline in winLinesSorted)
            {
                winlinesFuncs.Add(ProcessWinLine(winline));
            }
            
            return new RepeatIntervalAction(
                            new SequenceIntervalAction(winlinesFuncs));
        }

        /// <summary>
        /// Lines are ranked by WinAmount × Multiplier × the session's current bet and positions by
        /// their own Win, with ties broken by ascending SymbolId. A line with WinAmount 5,
        /// Multiplier 2 and bet 1 ranks 10 and comes before a position whose Win is 8. Position
        /// lines get WinAmount as Win truncated to int.
        /// </summary>
        private List<Line> GetSortedWinLinesWithWinPositions()
        {
            var lines = WinLines.ToList();
            var linesWithWinAmount = new List<KeyValuePair<double, Line>>();
            foreach (var line in lines)
            {
                var currLineWin = line.WinAmount * line.Multiplier * SlotSession.CurrentBet.Bet; 
                linesWithWinAmount.Add(new KeyValuePair<double, Line>(currLineWin, line));
            }

            foreach (var winPos in WinPositions)
            {
                linesWithWinAmount.Add(new KeyValuePair<double, Line>(winPos.Win, new Line() { IconsIndexes = winPos.Positions, SymbolId = winPos.SymbolId, WinAmount = (int)winPos.Win }));
            }

            var sortedLines = linesWithWinAmount
                  .OrderByDescending(arg => arg.Key).ThenBy(arg => arg.Value.SymbolId).Select(arg => arg.Value)
                  .ToList();
            return sortedLines;
        }

        private AbstractIntervalAction ProcessWinLine(Line winline)
        {
            return new SequenceIntervalAction(new WinLineAction(_container, winline, _useSound), new EmptyIntervalAction(200));
        }
    }
}
