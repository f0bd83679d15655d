/*
 * Creates the static and the animated icons nodes, places both at the position of reel 0's start
 * marker, and attaches them under the slot scene's two icon holders.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	public class IconsNodeProvider : GameComponentProvider, IIconsNodeProvider
	{
		public IconsNodeProvider(Pulse.ServiceContainer c) : base(c)
		{
			var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
			var gameResourcesProvider = c.GetService<IGameResourcesProvider>();
			var game = c.GetService<ISlotGame>().Game;
						
			var iconNode = new IconsNode(c, game, gameResourcesProvider, reelsConfig);
			var animIconNode = new AnimIconsNode(c, game, gameResourcesProvider, reelsConfig);

			// Requires a loaded slot scene with slot_start_0, icons_holder and anim_icons_holder
			// nodes, since none of these lookups is null-checked.
			var startReel = gameResourcesProvider.FindStartReelNode(0);

			var startReelTransformNode = startReel.TransformModel;

			iconNode.TransformModel.Position = startReelTransformNode.Position;
			animIconNode.TransformModel.Position = startReelTransformNode.Position;

			gameResourcesProvider.SlotIconsHolder.AddChild(iconNode);
			gameResourcesProvider.AnimIconsHolder.AddChild(animIconNode);	

			StaticIconsNode = iconNode;
			AnimIconsNode = animIconNode;
		}
		
		public IIconsNode StaticIconsNode { get; private set; }
		public IIconsNode AnimIconsNode { get; private set; }
	}
}
