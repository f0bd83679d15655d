/*
 * Decides per reel whether anticipation should play for this game and turns off reel acceleration
 * during anticipation.
 */
using System.Linq;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Content;
using ReelEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    internal class Game115NoStbAnticipationProvider : NoStbAnticipationProvider
    {
        public Game115NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, 
            bool stopPreviousAnticipationSound, bool stopSpinSound = true)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound) {}

        /// <summary>
        /// Anticipation requires that one of reels 0 through reel is filled entirely with the
        /// symbol in the view, and it is never shown in a "freeRespin" free-spins round.
        /// symReelCount counts the configured anticipation reels at or after this one; for
        /// configured reels [1,2,3,4] and reel 2 that is 3. A count of 1 or less without a
        /// full-reel match stops the check early. Otherwise, when symbols are tracked, the count
        /// must still cover MinIconsForWin minus the symbol's tracked count.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var symIndex = _anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId);
            var symReelCount = _anticipationConfig.AnticipationReels[symIndex].Count(r => r >= reel);
            var isFRB = _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin";
            var isInitialMatch = _gameStateMachine.CurrentResponse.ViewReels.Take(reel+1).Any(arg =>arg.All(i => i == symbolId));

            if(symReelCount <= 1 && !isInitialMatch) return false;

            return !isFRB && isInitialMatch && (!(_symbols.Any() || symReelCount < _anticipationConfig.MinIconsForWin) || _symbols.Any() && !(_anticipationConfig.MinIconsForWin - _symbols[symbolId].Count > symReelCount));
        }

        protected override AbstractIntervalAction AccelerateAction(int reel)
        {
            // Returning a zero-length action means the reel keeps its normal speed while
            // anticipation plays.
            return new EmptyIntervalAction(0);
        }
    }
}
