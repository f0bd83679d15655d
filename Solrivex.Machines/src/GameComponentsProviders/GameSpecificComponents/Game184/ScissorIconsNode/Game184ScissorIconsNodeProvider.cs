/*
 * Builds the icon nodes for the game. A static scissor node goes under SlotIconsHolder. Animated
 * icons are split: reel 2 goes under its own "anim_icons_holder_r2" node, and every other reel
 * goes under AnimIconsHolder. A composite node joins both and is exposed as AnimIconsNode, and all
 * three nodes are placed at reel 0's start position.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using System.Collections.Generic;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.ScissorIconsNode
{
    public class Game184ScissorIconsNodeProvider : GameComponentProvider, IIconsNodeProvider
    {
        public Game184ScissorIconsNodeProvider(ServiceContainer c, string scaleNode = null) : base(c)
        {
          
            var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            var gameResourcesProvider = c.GetService<IGameResourcesProvider>();
            var game = c.GetService<reelengine.pcl.ISlotGame>().Game;
            var staticNode = new Game184ScissorIconsNode(c, game, gameResourcesProvider, reelsConfig, scaleNode);
            // Reel 0's start transform is the shared origin; each node below is positioned there
            // before being added to its holder.
            var startReelPosition = gameResourcesProvider.FindStartReelNode(0).TransformModel;
            staticNode.TransformModel.Position = startReelPosition.Position;
            gameResourcesProvider.SlotIconsHolder.AddChild(staticNode);

            // Reels 0, 1 and 3–7, meaning every reel in 0–7 except 2, which gets its own node.
            var animNode1 = new ReelSelectiveAnimIconsNode(new List<int> { 0, 1, 3, 4, 5, 6, 7 },
                c, game, gameResourcesProvider, reelsConfig);
            animNode1.TransformModel.Position = startReelPosition.Position;
            gameResourcesProvider.AnimIconsHolder.AddChild(animNode1);

            var animNode2 = new ReelSelectiveAnimIconsNode(new List<int> { 2 }, c, game, gameResourcesProvider, reelsConfig);
            animNode2.TransformModel.Position = startReelPosition.Position;
            // Reel 2's animated icons are parented to a separate holder so they can sit apart from
            // the other reels in the scene hierarchy.
            var animIconsHolder = gameResourcesProvider.SlotNode.FindById("anim_icons_holder_r2");
            animIconsHolder.AddChild(animNode2);

            // Combines the two selective nodes so callers see one animated icons node covering all
            // reels.
            var animNode = new CompositeSelectiveReelIconNode(new List<SelectiveAnimIconsNode> { animNode1, animNode2 }, c, game,
                gameResourcesProvider, reelsConfig);

            StaticIconsNode = staticNode;
            AnimIconsNode = animNode;
        }

        public IIconsNode StaticIconsNode { get; }

        public IIconsNode AnimIconsNode { get; }
    }
}
