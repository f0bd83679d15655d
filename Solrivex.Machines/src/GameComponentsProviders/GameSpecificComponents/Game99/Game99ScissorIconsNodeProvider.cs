/*
 * Builds the slot's two icon nodes: a scissor-clipping node for static icons and a plain animated
 * icons node. Both are built from the container's game, resources and reels configuration. They
 * are placed at reel 0's start node position, attached to the slot and animation icon holders, and
 * exposed through the provider's two properties.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game114;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse.Utils;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
	class Game99ScissorIconsNodeProvider : GameComponentProvider, IIconsNodeProvider
	{
		public Game99ScissorIconsNodeProvider(ServiceContainer c) : base(c)
		{
			IReelsConfig reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
			IGameResourcesProvider gameResourcesProvider = c.GetService<IGameResourcesProvider>();
			var game = c.GetService<
				ISlotGame
				>().Game;
			var deviceInfo = c.GetService<
				IDeviceInfoProvider
				>();
			var staticNode = new Game99ScissorIconsNode(c, game, gameResourcesProvider, deviceInfo, reelsConfig);
			var animNode = new AnimIconsNode(c, game, gameResourcesProvider, reelsConfig);
			// Both nodes take reel 0's start position once, at construction. This provider does
			// not move them later.
			var tm = gameResourcesProvider.FindStartReelNode(0).TransformModel;
			staticNode.TransformModel.Position = tm.Position;
			animNode.TransformModel.Position = tm.Position;

			gameResourcesProvider.SlotIconsHolder.AddChild(staticNode);
			gameResourcesProvider.AnimIconsHolder.AddChild(animNode);
			StaticIconsNode = staticNode;
			AnimIconsNode = animNode;
		}
		
		public IIconsNode StaticIconsNode { get; private set; }
		public IIconsNode AnimIconsNode { get; private set; }
	}
}
