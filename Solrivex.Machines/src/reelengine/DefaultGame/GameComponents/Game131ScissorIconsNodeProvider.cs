/*
 * Creates the two icon layers of the reels, a static one and an animated one, from the slot game,
 * the game resources and the reels config taken from the service container. Both nodes are placed
 * at the start node of reel 0 and attached to separate holders. The constructor is the only place
 * that sets the two properties.
 */
using Pulse;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;

namespace ReelEngine.DefaultGame.GameComponents
{
	public class Game131ScissorIconsNodeProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider, IIconsNodeProvider
	{
		public IIconsNode StaticIconsNode { get; private set; }
		public IIconsNode AnimIconsNode { get; private set; }

		public Game131ScissorIconsNodeProvider(ServiceContainer c) : base(c)
		{
			var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
			var gameResourcesProvider = c.GetService<IGameResourcesProvider>();

			var slot = c.GetService<ISlotGame>().Game;
			var staticIconsNode = new Game131ScissorIconsNode(c, slot, gameResourcesProvider, reelsConfig);
			var animIconsNode = new Game131AnimIconsNode(c, slot, gameResourcesProvider, reelsConfig);

			// Taking reel 0's start position for both layers gives the static and animated icons
			// the same origin.
			var startReelTransformModel = gameResourcesProvider.FindStartReelNode(0)
				.TransformModel;

			staticIconsNode.TransformModel.Position = startReelTransformModel.Position;
			animIconsNode.TransformModel.Position = startReelTransformModel.Position;
			gameResourcesProvider.SlotIconsHolder.AddChild(staticIconsNode);
			gameResourcesProvider.AnimIconsHolder.AddChild(animIconsNode);

			this.StaticIconsNode = staticIconsNode;
			this.AnimIconsNode = animIconsNode;
		}
	}
}
