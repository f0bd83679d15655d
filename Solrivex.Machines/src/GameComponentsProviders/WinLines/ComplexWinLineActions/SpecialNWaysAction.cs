/*
 * Shows the wins of an N-ways result by animating only the win positions. Build discards the win
 * lines it was given, rebuilds WinLines from the positions and plays them all at once through an
 * AllWinLinesAction using the configured animation name.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions
{
    internal class SpecialNWaysAction : ShortNWaysLinesAction
    {
        private readonly ServiceContainer _container;
        private readonly ICustomWinLinesSoundActionProvider _customWinLineSoundActionProvider;
        private readonly string _animName;
        public SpecialNWaysAction(ServiceContainer container, List<Line> winLines, IList<ReelWinPostion> winPositions, ISpinConfig spinConfig, string animName = "anim") 
            : base(container, winLines, winPositions, spinConfig)
        {
            _container = container;
            _animName = animName;
            _customWinLineSoundActionProvider = container.GetService<ICustomWinLinesSoundActionProvider>();
        }

        protected override AbstractAction Build()
        {
            // A registered custom sound provider keeps the build going even without positions,
            // producing an AllWinLinesAction over an empty list.
            if (WinPositions.Count == 0 && _customWinLineSoundActionProvider == null)
            {
                return new EmptyIntervalAction(0);
            }

            // Replacing WinLines also changes IsNotEmpty, which from here on reflects the
            // positions only. Each new Line carries SymbolId and IconsIndexes and no win amount.
            WinLines = new List<Line>();
            WinPositions.ForEach(p => WinLines.Add(new Line()
                                                   {
                                                       SymbolId = p.SymbolId,
                                                       IconsIndexes = p.Positions
                                                   }
            ));

            return new AllWinLinesAction(_container, WinLines, _animName);
        }
    }
}
