/*
 * Derives the free-fall reel layout from scene nodes. The cell size is the distance from reel 0's
 * start node to the slot end node, divided by (reels − 1) and (lines − 1). For example, x 100 to
 * 500 with 5 reels gives a cell width of 100. It also collects each reel's start-node bounding
 * size and Y position, and offsets the reels upward by the length of the longest long icon. The
 * resulting FreeFallReelsConfig runs at 60 fps. The cell size is only finite with at least two
 * reels and two lines.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    public class FreeFallReelsConfigProvider : GameComponentProvider, IReelsConfigProvider, ISlotGameConfigProvider
    {
        public IReelsConfig ReelsConfig { get; protected set; }

        public ISlotGameConfig GameConfig => ReelsConfig;

        public FreeFallReelsConfigProvider(ServiceContainer c, ReelsSlotGameParams reelsSlotGameParams) : base(c)
        {
            // longest is the greatest Length among the long icons, or 0 if there are none. Lengths
            // 2 and 3 give 3.
            var longest = reelsSlotGameParams.LongIcons.Count > 0 ? reelsSlotGameParams.LongIcons.Select(e => e.Length).Max() : 0;
            var resourcesProvider = c.GetService<IGameResourcesProvider>();
            var n = resourcesProvider.FindStartReelNode(0).TransformModel;
            var lastNode = resourcesProvider.SlotEndNode.TransformModel;

            var cellSize = new Vector2D((lastNode.Position.X - n.Position.X) / (reelsSlotGameParams.ReelsCount - 1),
                                        (lastNode.Position.Y - n.Position.Y) / (reelsSlotGameParams.LinesCount - 1));

            var longIconOffsets = new List<Vector2D>();
            // The per-reel loops count reels from the game's own params, while the sizes come from
            // the passed params. Both are expected to give the same reel count.
            var refGame = c.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;
            for (var reelIndex = 0; reelIndex < refGame.ReelsCount; ++reelIndex)
            {
                var startNode = resourcesProvider.FindStartReelNode(reelIndex);
                if (startNode != null)
                {
                    longIconOffsets.Add(new Vector2D(startNode.BoundingRect.Width, startNode.BoundingRect.Height));
                }
                else
                {
                    // A reel without a start node borrows reel 0's bounding size.
                    longIconOffsets.Add(new Vector2D(resourcesProvider.FindStartReelNode(0).BoundingRect.Width, resourcesProvider.FindStartReelNode(0).BoundingRect.Height));
                }
            }

            var reelOffsets = new Vector2D[reelsSlotGameParams.ReelsCount];
            for (var i = 0u; i < reelsSlotGameParams.ReelsCount; ++i)
            {
                // Each reel is offset only vertically, to its start node's Y position, or reel 0's
                // if it has no node.
                reelOffsets[i] = new Vector2D(0, (resourcesProvider.FindStartReelNode((int)i) ?? resourcesProvider.FindStartReelNode(0)).TransformModel.Position.Y);
            }

            var offsetsByReel = new List<Vector2D>();
            for (var i = 0; i < refGame.ReelsCount; ++i)
            {
                // The per-reel offset uses that reel's bounding height, not the cell height. A
                // height of 120 with longest 3 gives −360.
                offsetsByReel.Add(new Vector2D(0, longIconOffsets[i].Y * (-longest)));
            }

            // Total size is cell size times the reel and line counts. Offset lifts the whole grid
            // by longest cells.
            ReelsConfig = new FreeFallReelsConfig(new Vector2D(cellSize.X * reelsSlotGameParams.ReelsCount,
                                                               cellSize.Y * reelsSlotGameParams.LinesCount),
                                                  cellSize,
                                                  reelsSlotGameParams.ReelsCount,
                                                  reelsSlotGameParams.LinesCount,
                                                  longIconOffsets)
            {
                Fps = 60,
                ReelsOffset = reelOffsets,
                Offset = new Vector2D(0, cellSize.Y * (-longest)),
                OffsetByReel = offsetsByReel
            };
        }
    }
}
