/*
 * Plays the win lines one after another in an endless loop. Build first adds the win positions to
 * WinLines, then turns each line into a Game109WinLineAction followed by a 200 pause, and repeats
 * the whole sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using ReelEngine.GameConfig;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    /// <summary>
    /// Plays each win line animation in turn and repeats the sequence
    /// </summary>
    internal class Game109NWaysLinesAction : ShortNWaysLinesAction
    {
        private readonly ServiceContainer _container;

        private readonly bool _useSound;

        public Game109NWaysLinesAction(ServiceContainer container, List<Line> winLines, IList<ReelWinPostion> winPositions, ISpinConfig spinConfig, bool useSound)
            : base(container, winLines, winPositions, spinConfig)
        {
            _container = container;
            _useSound = useSound;
        }

        protected override AbstractAction Build()
        {
            // This runs before the empty check and the Select, so whatever it adds to WinLines is
            // included in both.
            AddWinPositionsAsLines();

            if (!WinLines.Any())
            {
                // With no lines, a zero-length action is returned instead of repeating an empty
                // sequence.
                return new EmptyIntervalAction(0);
            }

            var actions = WinLines.Select<Line, AbstractIntervalAction>(ProcessWinLine).ToList();
            return new RepeatIntervalAction(new SequenceIntervalAction(actions));
        }

        private AbstractIntervalAction ProcessWinLine(Line winline)
        {
            // The pause separates each line from the next, so lines A and B loop as A, pause, B,
            // pause, A, and so on.
            return new SequenceIntervalAction(
                new Game109WinLineAction(_container, winline, _useSound),
                new EmptyIntervalAction(200)
            );
        }
    }
}
