/*
 * Decides whether anticipation may still play for a symbol on a reel. It suppresses anticipation
 * during free spins, except on the response whose free-spins event is "started". Otherwise it
 * compares how many of that symbol's configured anticipation reels remain with how many more icons
 * a win still needs.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Content;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game152
{
    internal class Game152NoStbAnticipationProvider : NoStbAnticipationProvider
    {
        public Game152NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager,
            bool stopPreviousAnticipationSound, bool stopSpinSound = true, bool skipAcceleration = false, Dictionary<int, int> iconMap = null) : base(container,
            anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration, iconMap)
        {
            // The state machine is cached so each IsWinPossible call can read the current server
            // response.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var response = _gameStateMachine.CurrentResponse;
            // Inside free spins, any event other than "started" blocks anticipation.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                return false;

            // The symbol's position in AnticipationIcons selects its reel list, and only reels at
            // or after the given reel are counted.
            int reelsLeft = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            // With 3 icons needed and 1 collected, 2 remaining reels gives 3 - 1 <= 2, so a win is
            // possible; with no symbols tracked, reelsLeft alone must reach the minimum.
            return (!_symbols.Any() && reelsLeft >= _anticipationConfig.MinIconsForWin) ||
                   (_symbols.Any() && _anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= reelsLeft);
        }
    }
}
