/*
 * Base for the N-ways win displays: it holds the win lines and positions and, in its own Build,
 * shows them all at once. Build ranks lines and positions, then runs an AllWinLinesAction with the
 * "anim" animation in parallel with the logo provider's short win action, followed by a pause of
 * 200. With no wins it returns a wait of SpinConfig.NoWinDelay instead. The session is read from
 * the container at construction and supplies the current bet used in ranking.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions
{
    internal class ShortNWaysLinesAction : BuildAction, IWinLinesAction
    {
        protected IList<ReelWinPostion> WinPositions;
        public List<Line> WinLines { get; set; }
        /// <summary>
        /// Checks only WinLines, so an action with win positions but no lines counts as empty.
        /// </summary>
        public bool IsNotEmpty => WinLines.Any();

        private readonly ServiceContainer _container;
        private readonly ISpinConfig _spinConfig;
        /// <summary>
        /// May be null when no logo provider is registered; Build then substitutes a zero-length
        /// wait.
        /// </summary>
        private readonly ILogoAnimationProvider _logoAnimationProvider;
        protected readonly SlotSession SlotSession;

        public ShortNWaysLinesAction(ServiceContainer container, List<Line> winLines, IList<ReelWinPostion> winPositions, ISpinConfig spinConfig)
        {
            _container = container;
            _spinConfig = spinConfig;
            WinPositions = winPositions;
            WinLines = winLines;
            SlotSession = container.GetService<SlotSession>();
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
        }

        protected override AbstractAction Build()
        {         
            var winLinesSorted = GetSortedWinLinesWithWinPositions();

            if (!winLinesSorted.Any())
            {
                return new EmptyIntervalAction(_spinConfig.NoWinDelay);
            }

            return new SequenceIntervalAction(
                new ParallelIntervalAction(new AllWinLinesAction(_container, winLinesSorted, "anim"),
                                        _logoAnimationProvider != null ? _logoAnimationProvider.GetShortWinLineAction() : new EmptyIntervalAction(0)),
                new EmptyIntervalAction(200));
        }

        /// <summary>
        /// Adds each win position as an extra line, unless a line already holds that very
        /// Positions array.
        /// </summary>
        protected void AddWinPositionsAsLines()
        {
            // ToList fixes the filter result against the lines present before any are added. The
            // added lines carry only IconsIndexes, with no SymbolId or win amount.
            WinLines.AddRange(WinPositions.Where(p => !WinLines.Any(l => ReferenceEquals(l.IconsIndexes, p.Positions))).ToList().Select(p => new Line { IconsIndexes = p.Positions }));
        }

        /// <summary>
        /// Ranks lines by WinAmount × Multiplier × current bet and positions by Win, highest first,
        /// with ties by ascending SymbolId. A line with WinAmount 3, Multiplier 2 and bet 1 ranks 6
        /// and sorts ahead of a position with Win 4.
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

            var sortedLines = linesWithWinAmount.OrderByDescending(arg => arg.Key).ThenBy(arg => arg.Value.SymbolId).Select(arg => arg.Value).ToList();
            return sortedLines;
        }
    }
}
