/*
 * Narrows the anticipation check so that a landing symbol counts as possibly winning only while
 * every earlier reel shows a configured stop-behaviour icon.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game134
{
    public class Game134SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        public Game134SingleSceneIconStopBehaviourProvider(ServiceContainer container,
            List<int> skipPositions = null) : base(container, skipPositions)
        {
        }

        /// <summary>
        /// Reel 0 has no earlier reels, so it returns true. For reel 2, reels 0 and 1 are checked.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var rogueResponse = _gameStateMachine.CurrentResponse;
            for (var i = 0; i < reel; i++)
            {
                if (!rogueResponse.ViewReels[i].Any(icon => _anticipationConfig.StopBehaviorIcons.Contains(icon)))
                {
                    return false;
                }
            }
            
            return true;
        }
    }
}
