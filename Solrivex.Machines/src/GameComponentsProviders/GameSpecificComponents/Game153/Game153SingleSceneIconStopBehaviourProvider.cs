/*
 * Changes the win-possible check for this game's symbols with ids above 100. All other ids use the
 * base rule.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153
{
    public class Game153SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        public Game153SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null) : base(container, skipPositions)
        {
        }

        protected override bool IsWinPossible(int symbolId, int reel)
        {
            if (symbolId > 100)
            {
                // A win counts as possible only when every id on that reel is at least symbolId.
                // For example, 105 against the reel [105, 110, 3] fails because 3 is less than
                // 105.
                return CurrentResponse.ViewReels[reel].All(arg => arg >= symbolId);
            }
            return base.IsWinPossible(symbolId, reel);
        }
    }
}
