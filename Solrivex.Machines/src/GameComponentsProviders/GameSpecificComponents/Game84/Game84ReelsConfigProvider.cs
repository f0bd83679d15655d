/*
 * Derives the reel grid geometry from the positions of scene nodes and publishes it as an
 * IReelsConfig, which also serves as the game config. The cell width comes from the spacing of the
 * reel start nodes, and the cell height from the distance between the first start node and the
 * slot end node. Per-reel offsets and a vertical shift sized by the tallest long icon are also
 * stored.
 */
using System.Linq;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game84
{
    public class Game84ReelsConfigProvider : GameComponentProvider, IReelsConfigProvider
    {
        public IReelsConfig ReelsConfig
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns the same object as ReelsConfig, seen through the ISlotGameConfig interface.
        /// </summary>
        public ISlotGameConfig GameConfig
        {
            get { return ReelsConfig; }
        }

        public Game84ReelsConfigProvider(ServiceContainer c) : base(c)
        {
            var slotGameParams = c.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;

            // The tallest long icon, measured in cells, or 1 when none are defined; for example,
            // long icons of lengths 2 and 3 give 3.
            var longIconsMaxLines = slotGameParams.LongIcons.Count > 0 ? slotGameParams.LongIcons.Select(e => e.Length).Max() : 1;
            var gameObjectsProvider = c.GetService<IGameResourcesProvider>();

            var startReelNode = gameObjectsProvider.FindStartReelNode(0);
            var startReelTransform = startReelNode.TransformModel;
            var slotEndNode = gameObjectsProvider.SlotEndNode;
            var slotEndNodeTransform = slotEndNode.TransformModel;

            // The cell width is the X distance from reel 0 to reel ReelsCount-2, divided by the
            // gaps between them. With 5 reels and reel 3 at X=600 from reel 0 at 0, this gives
            // 600/3=200. The height divides the Y span by LinesCount-1. Both divisors are zero
            // with fewer than three reels or fewer than two lines.
            var fullViewSize = new Vector2D(
                (gameObjectsProvider.FindStartReelNode((int)slotGameParams.ReelsCount - 2).TransformModel.Position.X - startReelTransform.Position.X) / (slotGameParams.ReelsCount - 2),
                (slotEndNodeTransform.Position.Y - startReelTransform.Position.Y) / (slotGameParams.LinesCount - 1)
            );
            // This is the extra horizontal space between reel ReelsCount-2 and the slot end beyond
            // one regular pitch. For example, with the end at X=900, reel 3 at 600 and a pitch of
            // 200, it gives 900-600-200=100.
            var lastStartReelNodeWidth = slotEndNodeTransform.Position.X - gameObjectsProvider.FindStartReelNode((int)slotGameParams.ReelsCount - 2).TransformModel.Position.X - (gameObjectsProvider.FindStartReelNode(1).TransformModel.Position.X - gameObjectsProvider.FindStartReelNode(0).TransformModel.Position.X);
            var offsets = new Vector2D[slotGameParams.ReelsCount];

            for (var i = 0; i < slotGameParams.ReelsCount; i++)
            {
                // Only the last reel gets an X offset, the extra width computed above. Every reel
                // takes the Y of its own start node.
                offsets[i] = new Vector2D(
                    i == slotGameParams.ReelsCount - 1 ? lastStartReelNodeWidth : 0,
                    gameObjectsProvider.FindStartReelNode(i).TransformModel.Position.Y
                );
            }

            // The total view is the cell size times the reel and line counts. Offset moves the
            // view up by longIconsMaxLines cells, leaving room for long icons above the visible
            // rows.
            ReelsConfig = new ReelsConfig(
                new Vector2D(fullViewSize.X * slotGameParams.ReelsCount, fullViewSize.Y * slotGameParams.LinesCount),
                fullViewSize,
                slotGameParams.ReelsCount,
                slotGameParams.LinesCount
            )
            {
                Fps = 60,
                ReelsOffset = offsets,
                Offset = new Vector2D(0, fullViewSize.Y * -longIconsMaxLines)
            };
        }
    }
}
