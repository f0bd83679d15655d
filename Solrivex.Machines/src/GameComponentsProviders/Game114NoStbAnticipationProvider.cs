/*
 * Decides whether an anticipation symbol can still win from a given reel. It counts the symbol's
 * remaining anticipation reels against the hits still needed. During free spins past the "started"
 * event, symbol 1 on reel 4 is turned off.
 */
using System.Linq;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class Game114NoStbAnticipationProvider : NoStbAnticipationProvider
    {
        public Game114NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true) 
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {

        }
        
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            // Exception ahead of the general rule: only after free spins have started, and only
            // for symbol 1 on reel 4.
            if(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && symbolId == 1 && reel == 4)
                return false;

            // Remaining anticipation reels for this symbol from the given reel on, inclusive. The
            // symbol must appear in AnticipationIcons for the index to be valid.
            int symbolReelsLeft = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            // Empty collection needs all MinIconsForWin ahead; otherwise only the shortfall,
            // MinIconsForWin minus hits already held for symbolId, must fit.
            return (!_symbols.Any() && symbolReelsLeft >= _anticipationConfig.MinIconsForWin)
                            || (_symbols.Any() && _anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= symbolReelsLeft); 
        }
    }
}
