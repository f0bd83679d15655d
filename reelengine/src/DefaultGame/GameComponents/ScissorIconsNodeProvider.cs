/*
 * Builds two icon layers: a ScissorIconsNode for static icons and an AnimIconsNode for animated
 * ones. Both are placed at the position of the first reel's start node, attached to their holders
 * in the game resources and exposed through the provider properties. All of this happens in the
 * constructor, so the reels config provider, game resources provider and slot game must already be
 * resolvable from the container.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Scene;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class ScissorIconsNodeProvider : GameComponentProvider, IIconsNodeProvider
    {
        public ScissorIconsNodeProvider(ServiceContainer c, string scaleNode = null)
            : base(c)
        {
            IReelsConfig reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            IGameResourcesProvider gameResourcesProvider = c.GetService<IGameResourcesProvider>();
            Game game = c.GetService<reelengine.pcl.ISlotGame>().Game;

            // scaleNode is passed only to the static layer.
            ScissorIconsNode staticIconsNode = new ScissorIconsNode(c, game, gameResourcesProvider, reelsConfig, scaleNode);
            AnimIconsNode animIconsNode = new AnimIconsNode(c, game, gameResourcesProvider, reelsConfig);
            TransformModel firstReelTransform = gameResourcesProvider.FindStartReelNode(0).TransformModel;
            staticIconsNode.TransformModel.Position = firstReelTransform.Position;
            animIconsNode.TransformModel.Position = firstReelTransform.Position;

            gameResourcesProvider.SlotIconsHolder.AddChild(staticIconsNode);
            gameResourcesProvider.AnimIconsHolder.AddChild(animIconsNode);

            StaticIconsNode = staticIconsNode;
            AnimIconsNode = animIconsNode;
        }

        public IIconsNode StaticIconsNode { get; private set; }
        public IIconsNode AnimIconsNode { get; private set; }
    }
}
