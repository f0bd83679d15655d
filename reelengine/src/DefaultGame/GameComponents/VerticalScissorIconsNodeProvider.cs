/*
 * Builds a VerticalScissorIconsNode for static icons and an AnimIconsNode for animated ones. Both
 * are placed at the position of the first reel's start node, attached to the slot and animation
 * icon holders and exposed through the provider properties. All work is done in the constructor,
 * which requires the reels config provider, game resources provider and slot game to be resolvable
 * from the container already.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Scene;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class VerticalScissorIconsNodeProvider : GameComponentProvider, IIconsNodeProvider
    {
        public VerticalScissorIconsNodeProvider(ServiceContainer c)
            : base(c)
        {
            IReelsConfig reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            IGameResourcesProvider gameResourcesProvider = c.GetService<IGameResourcesProvider>();
            Game game = c.GetService<reelengine.pcl.ISlotGame>().Game;
            
            VerticalScissorIconsNode staticIconsNode = new VerticalScissorIconsNode(c, game, gameResourcesProvider, reelsConfig);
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
