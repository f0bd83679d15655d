/*
 * Plays wins given as reel positions by turning each position group into a Line and delegating to
 * AllWinLinesAction; with no positions it plays nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    public class SpecialWinLinesAction : BuildAction, IWinLinesAction
    {
        private readonly ServiceContainer _container;
        private readonly IList<ReelWinPostion> _winPositions;
        public List<Line> WinLines { get; private set; }
        public bool IsNotEmpty => WinLines.Any();

        public SpecialWinLinesAction(ServiceContainer container, List<Line> winLines,
            IList<ReelWinPostion> winPositions)
        {
            _container = container;
            _winPositions = winPositions;
            WinLines = winLines;
        }

        protected override AbstractAction Build()
        {
            // When positions exist, the lines given to the constructor are replaced, so WinLines
            // and IsNotEmpty reflect them only until Build runs.
            if (_winPositions != null && _winPositions.Count > 0)
            {
                WinLines = new List<Line>();
                _winPositions.ForEach(p => WinLines.Add(new Line {IconsIndexes = p.Positions}));
                // AllWinLinesAction is used with its default animation name.
                return new AllWinLinesAction(_container, WinLines);
            }
            return new EmptyIntervalAction(0);
        }
    }
}
