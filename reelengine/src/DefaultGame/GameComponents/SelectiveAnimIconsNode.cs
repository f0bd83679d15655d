/*
 * Abstract animated-icons node that adds NeedDraw, which subclasses implement to choose, icon by
 * icon, which icons to draw.
 */
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponents
{
    public abstract class SelectiveAnimIconsNode : AnimIconsNode
    {
        protected SelectiveAnimIconsNode(ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig) : base(c, game, gameResourcesProvider, reelsConfig)
        {
        }

        public abstract bool NeedDraw(IconsInfo iconsNode);
    }
}
