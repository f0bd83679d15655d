/*
 * Builds the action that plays Game109 short win-line animations. Build merges the configured win
 * lines with one line per win position. With nothing to show, it only waits for NoWinDelay.
 * Otherwise it sets the wild reel provider's IsAnimated flag, runs the win-line animation beside
 * the logo action, clears the flag and then waits a further 200.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    internal class Game109ShortNWaysLinesAction : BuildAction, IWinLinesAction
    {
        protected IList<ReelWinPostion> WinPositions;

        private readonly ServiceContainer _container;
        private readonly ISpinConfig _spinConfig;
        private readonly ILogoAnimationProvider _logoAnimationProvider;

        public List<Line> WinLines { get; set; }

        /// <summary>
        /// This checks only WinLines, so it is false when only win positions exist, even though
        /// Build would still animate them.
        /// </summary>
        public bool IsNotEmpty { get { return WinLines.Any(); } }

        public Game109ShortNWaysLinesAction(ServiceContainer container,
                                            List<Line> winLines,
            IList<ReelWinPostion> winPositions,
                                            ISpinConfig spinConfig)
        {
            _container = container;
            _spinConfig = spinConfig;
            WinPositions = winPositions;
            WinLines = winLines;
            // The logo provider may be absent; Build then uses a zero-length action in its place.
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
        }

        protected override AbstractAction Build()
        {
            // Each win position becomes an extra line in a copy of WinLines, so the shared list
            // is left as it is and a second call adds nothing to it.
            var winLines = WinLines.Concat(WinPositions.Select(p => new Line { IconsIndexes = p.Positions })).ToList();
            // This case is reached only when there are neither win lines nor win positions.
            if (!winLines.Any())
            {
                return new EmptyIntervalAction(_spinConfig.NoWinDelay);
            }

            // The provider is looked up on each Build rather than once in the constructor.
            var wildReelProvider = _container.GetService<Game109WildReelProvider>();

            // IsAnimated is true only between the first step and the end of the parallel win and
            // logo step. The 200 wait comes after the flag is already cleared.
            var actions = new SequenceIntervalAction(new FuncIntervalAction(() =>
            {
                wildReelProvider.IsAnimated = true;

            }, true),
                                                     new ParallelIntervalAction(
                                                         new AllWinLinesAction(_container, winLines, "anim"),
                                                         _logoAnimationProvider != null
                                                             ? _logoAnimationProvider.GetShortWinLineAction()
                                                             : new EmptyIntervalAction(0)),
                                                             new FuncIntervalAction(() =>
                                                             {
                                                                 wildReelProvider.IsAnimated = false;
                                                             }, true),
                                                             new EmptyIntervalAction(200));
            return actions;
        }
    }
}
