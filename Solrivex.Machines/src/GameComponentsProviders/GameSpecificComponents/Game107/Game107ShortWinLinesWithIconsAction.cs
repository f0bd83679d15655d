/*
 * Builds the short win presentation that highlights winning icons. On Build, one Line holding only
 * icon indexes is appended to WinLines for each win position. If the list is still empty, the
 * result is a plain NoWinDelay pause. Otherwise all lines are shown by Game107AllWinLinesAction in
 * parallel with the logo's short-win action, followed by a 200 pause.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    class Game107ShortWinLinesWithIconsAction : BuildAction, IWinLinesAction
    {
        public List<Line> WinLines { get; set; }

        /// <summary>
        /// Until Build runs this reflects only the lines given to the constructor, since Build adds
        /// the win positions to the same list.
        /// </summary>
        public bool IsNotEmpty { get { return WinLines.Any(); } }

        protected IList<ReelWinPostion> WinPositions;


        private readonly ServiceContainer _container;
        private readonly ISpinConfig _spinConfig;

        private readonly ILogoAnimationProvider _logoAnimationProvider;


        public Game107ShortWinLinesWithIconsAction(ServiceContainer container, List<Line> winLines, IList<ReelWinPostion> winPositions, ISpinConfig spinConfig)
        {
            _container = container;
            _spinConfig = spinConfig;
            WinPositions = winPositions;
            WinLines = winLines;

            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
        }

        protected override AbstractAction Build()
        {
            // Appends to the list the caller passed in rather than to a copy, so WinLines grows on
            // every Build call.
            WinLines.AddRange(WinPositions.Select(p => new Line() { IconsIndexes = p.Positions }));

            if (!WinLines.Any())
            {
                return new EmptyIntervalAction(_spinConfig.NoWinDelay);
            }
            else
            {
                return new SequenceIntervalAction(
                     new ParallelIntervalAction(new Game107AllWinLinesAction(_container, WinLines),
                                _logoAnimationProvider != null ? _logoAnimationProvider.GetShortWinLineAction() : new EmptyIntervalAction(0)),
                     new EmptyIntervalAction(200)
                     );
            }
        }
    }
}
