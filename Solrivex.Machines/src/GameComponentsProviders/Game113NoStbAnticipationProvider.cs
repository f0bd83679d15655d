/*
 * Decides, for one anticipation symbol and reel, whether a win is still reachable, which sets
 * whether reel anticipation keeps running. It counts the symbol's configured anticipation reels
 * from the given reel onward and compares them with how many more hits are needed. Free spins
 * named "Free3" allow it only in the spin whose event is "started".
 */
using System.Linq;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class Game113NoStbAnticipationProvider : NoStbAnticipationProvider
    {
        public Game113NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true) 
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {

        }
        
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            // Counts this symbol's configured anticipation reels at or after the given reel; for
            // reels [0,2,4] and reel 2 the count is 2. symbolId must be in AnticipationIcons, or
            // IndexOf gives -1 and the indexer fails.
            int symbolReelsLeft = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            // With nothing collected yet, the full MinIconsForWin must still fit; otherwise only
            // the hits still missing must fit, e.g. Min 3, 1 collected, 2 reels left gives 2 <= 2,
            // true.
            return ((!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "Free3"
                        || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")) 
                        && ((!_symbols.Any() && symbolReelsLeft >= _anticipationConfig.MinIconsForWin)
                            || (_symbols.Any() && _anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= symbolReelsLeft)); 
        }
    }
}
