/*
 * Builds the same free-fall reel layout as FreeFallReelsConfigProvider: cell size from reel 0's
 * start node to the slot end node, per-reel bounding sizes, and upward offsets by the longest long
 * icon. In addition, each reel gets a horizontal offset, and the result is a
 * FreeFallReelsConfigWithEasing running at 60 fps. The cell size is only finite with at least two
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
    public class FreeFallReelsConfigProviderWithOffset : GameComponentProvider, IReelsConfigProvider, ISlotGameConfigProvider
    {
        public IReelsConfig ReelsConfig { get; protected set; }

        public ISlotGameConfig GameConfig => ReelsConfig;

        public FreeFallReelsConfigProviderWithOffset(ServiceContainer c, ReelsSlotGameParams reelsSlotGameParams) : base(c)
        {
            // longest is the greatest long-icon Length, or 0 if there are no long icons.
            var longest = reelsSlotGameParams.LongIcons.Count > 0 ? reelsSlotGameParams.LongIcons.Select(e => e.Length).Max() : 0;
            var resourcesProvider = c.GetService<IGameResourcesProvider>();
            var n = resourcesProvider.FindStartReelNode(0).TransformModel;
            var lastNode = resourcesProvider.SlotEndNode.TransformModel;

            var cellSize = new Vector2D((lastNode.Position.X - n.Position.X) / (reelsSlotGameParams.ReelsCount - 1),
                                        (lastNode.Position.Y - n.Position.Y) / (reelsSlotGameParams.LinesCount - 1));

            var longIconOffsets = new List<Vector2D>();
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
                    // A reel without its own start node takes reel 0's bounding size.
                    longIconOffsets.Add(new Vector2D(resourcesProvider.FindStartReelNode(0).BoundingRect.Width, resourcesProvider.FindStartReelNode(0).BoundingRect.Height));
                }
            }

            var reelOffsets = new Vector2D[reelsSlotGameParams.ReelsCount];
            for (var i = 0u; i < reelsSlotGameParams.ReelsCount; ++i)
            {
                var reelNode = resourcesProvider.FindStartReelNode((int)i) ?? resourcesProvider.FindStartReelNode(0);
                // X is the node's X minus the reel index times that reel's bounding width. Reel 2
                // at x 500 with width 150 gives 200. It relies on longIconOffsets having an entry
                // for each reel, counted from the game's own params.
                reelOffsets[i] = new Vector2D(reelNode.TransformModel.Position.X - i * longIconOffsets[(int)i].X, reelNode.TransformModel.Position.Y);
            }

            var offsetsByReel = new List<Vector2D>();
            for (var i = 0; i < refGame.ReelsCount; ++i)
            {
                // Per-reel vertical lift is the reel's bounding height times the longest long-icon
                // length.
                offsetsByReel.Add(new Vector2D(0, longIconOffsets[i].Y * (-longest)));
            }

            // Total size is cell size times the reel and line counts. Offset lifts the whole grid
            // by longest cell heights.
            ReelsConfig = new FreeFallReelsConfigWithEasing(new Vector2D(cellSize.X * reelsSlotGameParams.ReelsCount,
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
