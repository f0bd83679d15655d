/*
 * Decides, reel by reel, whether anticipation should still play for a symbol in this game. It
 * builds the per-symbol tracking lists without symbol 25 and uses the frozen wild provider from
 * the container to rule out symbol 1 once positions 4, 9 and 14 are all frozen.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Content;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    class Game141NoStbAnticipationProvider : NoStbAnticipationProvider
    {
        protected Game141MultiSceneFrozenWildAnimationProvider _frozenProvider;

        public Game141NoStbAnticipationProvider(
            ServiceContainer container,
            IHierarchicContentManager anticipationContentManager,
            bool stopPreviousAnticipationSound,
            bool skipAcceleration = false,
            bool stopSpinSound = true) : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration)
        {
            _frozenProvider = container.GetService<Game141MultiSceneFrozenWildAnimationProvider>();
        }

        protected override void InitSymbols()
        {
            foreach(var symbolId in _anticipationConfig.AnticipationIcons)
            {
                // Symbol 25 gets no list, so it is never tracked here even when the config names
                // it as an anticipation icon.
                if(symbolId != 25)
                    _symbols.Add(symbolId, new List<int>());
            }
        }
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            // Counts this symbol's configured anticipation reels at or after the given reel; for
            // reels 0 to 4 and reel 2 that is 3.
            var reelsAvailable = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

            if (symbolId == 1 && _frozenProvider.GetFrozenPositions().ContainsKey(4) && _frozenProvider.GetFrozenPositions().ContainsKey(9) && _frozenProvider.GetFrozenPositions().ContainsKey(14))
            {
                return false;
            }

            // && binds tighter than ||. With _symbols empty, the reels left must reach
            // MinIconsForWin; otherwise the icons still missing must fit in them, e.g. minimum 3,
            // one seen, 2 reels left gives 2 <= 2, so true.
            return !_symbols.Any() && reelsAvailable >= _anticipationConfig.MinIconsForWin || _symbols.Any() && _anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= reelsAvailable;
        }
    }
}
