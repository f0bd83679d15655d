/*
 * Animated-icons node that draws only the icons on the reels listed at construction.
 */
using System.Collections.Generic;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class ReelSelectiveAnimIconsNode : SelectiveAnimIconsNode
    {
        /// <summary>
        /// Keeps the caller's list itself, so later changes to that list change which reels draw.
        /// </summary>
        private readonly List<int> _reels ;

        public ReelSelectiveAnimIconsNode(List<int> reels, ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig) : base(c, game, gameResourcesProvider, reelsConfig)
        {
             _reels = reels;
        }

        public override bool NeedDraw(IconsInfo iconsNode)
        {
            return _reels.Contains(iconsNode.ReelIndex);
        }
    }
}
