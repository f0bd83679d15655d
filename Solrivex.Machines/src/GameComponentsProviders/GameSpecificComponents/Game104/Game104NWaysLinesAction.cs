/*
 * Plays this game's win lines one at a time. Build first lets the base class fold win positions
 * into WinLines. It then turns each line into a Game104WinLineAction followed by a 200 pause,
 * chains them in order and wraps the chain in a RepeatIntervalAction so the lines cycle. With no
 * lines it returns a zero-length empty action.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    class Game104NWaysLinesAction : ShortNWaysLinesAction
    {
        private readonly ServiceContainer _container;
        private readonly bool _useSound;

        public Game104NWaysLinesAction(ServiceContainer container, List<Line> winLines,
            IList<ReelWinPostion> winPositions, ISpinConfig spinConfig, bool useSound) : base(container, winLines,
            winPositions, spinConfig)
        {
            _container = container;
            _useSound = useSound;
        }

        protected override AbstractAction Build()
        {
            // This runs before the emptiness check, so anything it adds to WinLines counts toward
            // that check.
            AddWinPositionsAsLines();

            if (!WinLines.Any())
                return new EmptyIntervalAction(0);

            var actions = WinLines.Select(ProcessWinLine).ToList();
            return new RepeatIntervalAction(new SequenceIntervalAction(actions));
        }

        private AbstractIntervalAction ProcessWinLine(Line winline)
        {
            // The 200 pause separates one line's animation from the next, so with lines A and B
            // the chain is A, 200, B, 200.
            return new SequenceIntervalAction(new Game104WinLineAction(_container, winline, _useSound), new EmptyIntervalAction(200) );
        }
    }
}
