/*
 * Collapse monitor whose bang step clears the whole grid: every cell of every reel becomes -1,
 * whatever bangPositions holds.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    internal class NewIconsReelsReelCollapseMonitor : ReelCollapseMonitor
    {
        public NewIconsReelsReelCollapseMonitor(ServiceContainer container) : base(container)
        {
        }

        /// <summary>
        /// For example, a grid of 5 reels with 3 lines ends as fifteen -1 entries.
        /// </summary>
        protected override void Bang(List<List<int>> reels, List<int> bangPositions)
        {
            for (int i = 0; i < reels.Count; i++)
            {
                for (int j = 0; j < reels[i].Count; j++)
                {
                    reels[i][j] = -1;
                }
            }
        }
    }
}
