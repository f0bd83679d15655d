/*
 * Narrows the base anticipation win check for this game: a symbol counts as a possible win on a
 * reel only if the base class agrees and every earlier reel of the current response shows that
 * symbol. Symbols are compared through GetMappedKey, so ids that map to the same key count as one
 * symbol.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using ReelEngine.GameComponents;
using ReelEngine.DefaultGame.GameComponents;
using Pulse.Entities;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192.SlotApi
{
    internal class Game192NoStbAnticipationProviderWithFSSupport : NoStbAnticipationProviderWithFSSupport
    {
        public Game192NoStbAnticipationProviderWithFSSupport(ServiceContainer container,
            IHierarchicContentManager anticipationContentManager,
            bool stopPreviousAnticipationSound,
            bool stopSpinSound = true,
            bool skipAcceleration = false,
            Dictionary<int, int> iconMap = null,
            params string[] noAccelerateMarkers) : base(container, anticipationContentManager,
            stopPreviousAnticipationSound, stopSpinSound, skipAcceleration, iconMap,
            noAccelerateMarkers)
        {
        }


        #region edit

        /// <summary>
        /// Take(reel) covers reels 0 to reel - 1, e.g. reel = 3 checks reels 0, 1 and 2 for at
        /// least one matching symbol; for reel = 0 the range is empty and only the base check
        /// applies.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var symbol = GetMappedKey(symbolId);
            return base.IsWinPossible(symbolId, reel) &&
                   _gameStateMachine.CurrentResponse.ViewReels.Take(reel)
                       .All(a => a.Any(reelSymbol => GetMappedKey(reelSymbol) == symbol));
        }

        #endregion
    }
}
