/*
 * Creates one CheatNode per reel while the provider is constructed. Each node is a column one cell
 * wide and a full reel tall. It is placed at its reel's start height and shifted right by one cell
 * per reel index. The nodes are added to the slot icons holder and are not stored, so
 * GetCheatNodes has nothing to return.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Cheat;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders
{
    ///<summary>
    /// Cheat nodes provider for vertical reels
    ///</summary>
    public class AnimationGameCheatNodeProvider : GameComponentProvider, ICheatNodeProvider
    {
        #region Constructors

        ///<summary>
        /// constructor
        ///</summary>
        public AnimationGameCheatNodeProvider(ServiceContainer container) : base(container)
        {
            // get game resources
            IGameResourcesProvider gameResources = container.GetService<IGameResourcesProvider>();

            // game config
            var gameConfig = Container.GetService <IAnimationBasedGameConfigProvider>().GameConfig;

            ISlotGame slotGame = container.GetService<ISlotGame>();

            IGameParams gameParams = slotGame.GameParams;

            // The game parameters and game instance are used only for sizing and for constructing
            // each CheatNode.
            Game game = slotGame.Game;

            // holder node
            Node holderNode = gameResources.SlotIconsHolder;

            // boundaries
            var topLeft = gameResources.FindStartReelNode(0).TransformModel.Position;
            // The end node marks the last cell, so each span is divided by the count minus one.
            // For example, with topLeft (100, 50), bottomRight (500, 450), 5 groups and 3 icons
            // per group, the cell is (100, 200).
            var bottomRight = gameResources.SlotEndNode.TransformModel.Position;

            // calc cell size
            Vector2D cellSize = new Vector2D((bottomRight.X - topLeft.X) /
                                             (gameParams.GroupsCount - 1),
                                             (bottomRight.Y - topLeft.Y) /
                                             (gameParams.MaxIconsPerGroup - 1));

            Vector2D[] start = new Vector2D[gameParams.GroupsCount];

            // collect reel start positions
            for (int i = 0; i < gameParams.GroupsCount; i++)
            {
                // Only the Y of each reel start is kept; X comes from the cell width below.
                start[i] = new Vector2D(0, gameResources.FindStartReelNode(i).TransformModel.Position.Y);
            }

            // создаем чит-ноды
            for (int i = 0; i < gameConfig.GroupsCount; i++)
            {
                Vector2D verticalReelStart = start[i];

                // The loop index is passed as the reel number of the node.
                CheatNode node = new CheatNode(container, game, i);
                node.BoundingRect.Width = (int)cellSize.X;
                // The node height spans the whole reel, e.g. 200 × 3 = 600.
                node.BoundingRect.Height = (int)(cellSize.Y * gameParams.MaxIconsPerGroup);
                // For reel 2 with a cell width of 100 and a reel start Y of 50, the node is placed
                // at (200, 50).
                node.TransformModel.Position = new Vector2D(cellSize.X * i, 0f) + verticalReelStart;

                holderNode.AddChild(node);
            }
        }

        #endregion

        #region ICheatNodeProvider

        ///<summary>
        /// Get all cheat nodes, if not vertical/horizontal cheat nodes
        ///</summary>
        public List<CheatNode> GetCheatNodes()
        {
            // Returns null; the nodes exist only as children of the holder node.
            return null;
        }

        #endregion
    }
}
