/*
 * Builds the MegawaysReelsConfig for Game159's reels from the bounding rectangles and positions of
 * the reel start nodes and the slot end node in the scene resources. The constructor lays every
 * reel out at the game's LinesCount rows. UpdateConfig rebuilds the config for per-reel row counts
 * by scaling each reel's cell height by LinesCount over that reel's rows. Both read the slot game
 * params and resources provider from the service container, and both assign a newly built object
 * to ReelsConfig.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    using System.Collections.Generic;
    using System.Linq;
    using ReelEngine.DefaultGame.GameComponents;
    using Pulse;
    using ReelEngine.GameComponentsProviders;
    using reelengine.pcl.DefaultGame.GameComponentsProviders;
    using ReelEngine.GameComponents;
    using Pulse.Scene;
    using reelengine.pcl;

    public class Game159MegawaysReelsConfigProvider : reelengine.pcl.src.DefaultGame.GameComponentsProviders.MegawaysReelsConfigProvider
    {
        /// <summary>
        /// Lays the reels out at full LinesCount rows, using the start node of initialReelId as the
        /// reference cell size and origin.
        /// </summary>
        public Game159MegawaysReelsConfigProvider(ServiceContainer c, int initialReelId = 0) : base(c, 0)
        {
            var slotGameParams = _container.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;
            // Max over an empty sequence throws, so the length falls back to 1 when there are no
            // long icons; otherwise it is the longest one, e.g. lengths 2 and 3 give 3.
            var longIconLenght = slotGameParams.LongIcons.Count > 0
                ? slotGameParams.LongIcons.Select(e => e.Length).Max()
                : 1;

            var resourcesProvider = c.GetService<IGameResourcesProvider>();
            var startReelNode = resourcesProvider.FindStartReelNode(initialReelId);
            var endReelNode = resourcesProvider.SlotEndNode;

            // Cell size of the reference reel, reused below for the end corner and the shared
            // Offset.
            var iconSize = new Vector2D(startReelNode.BoundingRect.Width, startReelNode.BoundingRect.Height);

            // Each entry holds one reel's cell width and height, taken from that reel's start
            // node, or from the reference reel when the node is missing.
            var reelStartPosition = new List<Vector2D>();
            for (var i = 0; i < slotGameParams.ReelsCount; i++)
            {
                var node = resourcesProvider.FindStartReelNode(i);
                if (node != null)
                {
                    reelStartPosition.Add(new Vector2D(node.BoundingRect.Width, node.BoundingRect.Height));
                }
                else
                {
                    reelStartPosition.Add(new Vector2D(startReelNode.BoundingRect.Width, startReelNode.BoundingRect.Height));
                }
            }


            var reelsOffset = new Vector2D[(int)slotGameParams.ReelsCount];
            for (var j = 0; j < slotGameParams.ReelsCount; j++)
            {
                // The X offset takes away the reel's index times its width, so the start position
                // is measured relative to a uniform grid. A reel with no start node takes the
                // initial reel's offset.
                var node = resourcesProvider.FindStartReelNode(j);
                reelsOffset[j] = node != null
                    ? new Vector2D(node.TransformModel.Position.X - reelStartPosition[j].X * j, node.TransformModel.Position.Y)
                    : new Vector2D(startReelNode.TransformModel.Position.X - reelStartPosition[j].X * initialReelId, startReelNode.TransformModel.Position.Y);
            }

            // Vector from the reference start node to the end node plus one cell, so it reaches
            // the far corner of the last cell; e.g. start (0,0), end (400,600) and a 100×100 cell
            // give (500,700).
            var end = endReelNode.TransformModel.Position - startReelNode.TransformModel.Position + iconSize;

            var iconsSizes = new List<Vector2D>();

            for (var i = 0; i < slotGameParams.ReelsCount; i++)
            {
                // X is the cell width times the reel count and Y the cell height times LinesCount,
                // so 100×100 cells, 5 reels and 7 lines give (500,700) for each reel.
                iconsSizes.Add(new Vector2D(reelStartPosition[i].X * slotGameParams.ReelsCount, reelStartPosition[i].Y * slotGameParams.LinesCount));
            }

            var offsetByReel = new List<Vector2D>();
            for (var i = 0; i < slotGameParams.ReelsCount; i++)
            {
                // Each reel is shifted up by its own cell height times the longest long icon, e.g.
                // 100 × -3 = -300.
                offsetByReel.Add(new Vector2D(0, reelStartPosition[i].Y * -longIconLenght));
            }

            // Fps is fixed at 60; Offset applies the same upward shift as OffsetByReel, but from
            // the reference cell height.
            ReelsConfig = new MegawaysReelsConfig(end, iconSize, slotGameParams.ReelsCount, slotGameParams.LinesCount, reelStartPosition, iconsSizes)
            {
                Fps = 60,
                ReelsOffset = reelsOffset,
                Offset = new Vector2D(0, iconSize.Y * -longIconLenght),
                OffsetByReel = offsetByReel,
            };
        }

        /// <summary>
        /// Rebuilds the config when reels show different row counts; linesInReel needs at least
        /// ReelsCount entries, and its zero entries are written back into the caller's array as
        /// LinesCount.
        /// </summary>
        public override void UpdateConfig(int[] linesInReel, int initialReelId = 0)
        {
            var slotGameParams = _container.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;
            var longIconLenght = slotGameParams.LongIcons.Count > 0
                ? slotGameParams.LongIcons.Select(e => e.Length).Max()
                : 1;

            var resourcesProvider = _container.GetService<IGameResourcesProvider>();
            var startReelNode = resourcesProvider.FindStartReelNode(initialReelId);
            var endReelNode = resourcesProvider.SlotEndNode;

            var iconSize = new Vector2D(startReelNode.BoundingRect.Width, startReelNode.BoundingRect.Height);
            var reelStartPosition = new List<Vector2D>();
            for (var i = 0; i < slotGameParams.ReelsCount; i++)
            {
                // A zero count means the reel uses the default rows; replacing it before the
                // divisions below also keeps the height from being divided by zero.
                if (linesInReel[i] == 0) linesInReel[i] = (int)slotGameParams.LinesCount;
                var node = resourcesProvider.FindStartReelNode(i);
                if (node != null)
                {
                    // Cell height is scaled by LinesCount over this reel's rows, so a 100-high
                    // cell with 7 lines and 5 rows becomes 140 high.
                    reelStartPosition.Add(new Vector2D(node.BoundingRect.Width, node.BoundingRect.Height * slotGameParams.LinesCount / linesInReel[i]));
                }
                else
                {
                    reelStartPosition.Add(new Vector2D(startReelNode.BoundingRect.Width, startReelNode.BoundingRect.Height * slotGameParams.LinesCount / linesInReel[i]));
                }
            }


            var reelsOffset = new Vector2D[(int)slotGameParams.ReelsCount];
            for (var j = 0; j < slotGameParams.ReelsCount; j++)
            {
                var node = resourcesProvider.FindStartReelNode(j);
                // Widths are not scaled, so these offsets come out the same as in the constructor.
                reelsOffset[j] = node != null
                    ? new Vector2D(node.TransformModel.Position.X - reelStartPosition[j].X * j, node.TransformModel.Position.Y)
                    : new Vector2D(startReelNode.TransformModel.Position.X - reelStartPosition[j].X * initialReelId, startReelNode.TransformModel.Position.Y);
            }

            var end = endReelNode.TransformModel.Position - startReelNode.TransformModel.Position + iconSize;

            var iconsSizes = new List<Vector2D>();

            for (var i = 0; i < slotGameParams.ReelsCount; i++)
            {
                // Y uses this reel's own row count, so with the scaled height it returns to the
                // full column height, e.g. 140 × 5 = 700, the same as 100 × 7.
                iconsSizes.Add(new Vector2D(reelStartPosition[i].X * slotGameParams.ReelsCount, reelStartPosition[i].Y * linesInReel[i]));
            }

            var offsetByReel = new List<Vector2D>();
            for (var i = 0; i < slotGameParams.ReelsCount; i++)
            {
                // The upward shift now follows each reel's scaled height, e.g. 140 × -3 = -420,
                // while Offset below still uses the unscaled reference height.
                offsetByReel.Add(new Vector2D(0, reelStartPosition[i].Y * -longIconLenght));
            }

            // LinesCount rather than the per-reel counts is passed here; the per-reel layout
            // reaches the config only through reelStartPosition and iconsSizes.
            ReelsConfig = new MegawaysReelsConfig(end, iconSize, slotGameParams.ReelsCount, slotGameParams.LinesCount, reelStartPosition, iconsSizes)
            {
                Fps = 60,
                ReelsOffset = reelsOffset,
                Offset = new Vector2D(0, iconSize.Y * -longIconLenght),
                OffsetByReel = offsetByReel,
            };
        }
    }
}
