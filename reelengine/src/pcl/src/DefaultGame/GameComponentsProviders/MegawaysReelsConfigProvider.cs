/*
 * Builds the reel layout for a Megaways-style slot from the scene's start-reel and slot-end nodes
 * and stores it as the config that reels read. The constructor measures each reel's start node to
 * get a cell size and a horizontal origin per reel, using the uniform line count from the game
 * params. UpdateConfig repeats the same measurements for a given count of rows per reel,
 * stretching each reel's cells so every reel keeps the same total height. Both replace ReelsConfig
 * with a new object, and GameConfig always returns whichever one is current.
 */
using reelengine.pcl.DefaultGame.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Scene;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    /// <summary>
    /// Acts both as the reels config provider and as the slot game config provider, and both views
    /// return the same object.
    /// </summary>
    public class MegawaysReelsConfigProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider, IReelsConfigProvider, ISlotGameConfigProvider
    {
        #region Properties

        /// <summary>
        /// Kept so UpdateConfig can look up the game params and scene resources again after
        /// construction.
        /// </summary>
        protected ServiceContainer _container;

        #region IReelsConfigProvider Members

        public IReelsConfig ReelsConfig { get; set; }

        #endregion IReelsConfigProvider Members

        #region IReelsConfigProvider<ReelsConfig>

        /// <summary>
        /// Expression-bodied, so after UpdateConfig swaps ReelsConfig this returns the new config
        /// without any other update.
        /// </summary>
        public ISlotGameConfig GameConfig => ReelsConfig;

        #endregion

        #endregion Properties

        #region Constructors

        /// <summary>
        /// initialReelId picks the reference reel, whose node must exist because it is used without
        /// a null check. Its size is the fallback cell size and its position is the fallback
        /// origin.
        /// </summary>
        public MegawaysReelsConfigProvider(ServiceContainer c, int initialReelId = 0)
            : base(c)
        {
            _container = c;
           
            // GameParams must be a ReelsSlotGameParams; otherwise the cast yields null and the
            // next line throws.
            ReelsSlotGameParams pGameConfig = c.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;
            
            // Height in cells of the tallest long icon, or 1 when none are defined. For example,
            // long icons of lengths 2 and 3 give 3.
            int longestLongIcon = (pGameConfig.LongIcons.Count > 0) ? pGameConfig.LongIcons.Select(e => e.Length).Max() : 1;

            IGameResourcesProvider gameResourcesProvider = c.GetService<IGameResourcesProvider>();

            Node startReelNode = gameResourcesProvider.FindStartReelNode(initialReelId);
            Node slotEndNode = gameResourcesProvider.SlotEndNode;

            // The reference reel's cell size, used for the overall slot size and the shared
            // vertical offset.
            Vector2D cellSizeDEBUG = new Vector2D(startReelNode.BoundingRect.Width, startReelNode.BoundingRect.Height);
            List<Vector2D> cellSizePerReel = new List<Vector2D>();
            // One entry per reel. Each is that reel's own node size, or the reference reel's size
            // when the reel has no start node.
            for (int j = 0; j < pGameConfig.ReelsCount; j++)
            {
                Node reelNode = gameResourcesProvider.FindStartReelNode(j);
                if (reelNode != null)
                {
                    cellSizePerReel.Add(new Vector2D(reelNode.BoundingRect.Width, reelNode.BoundingRect.Height));
                }
                else
                {
                    cellSizePerReel.Add(new Vector2D(startReelNode.BoundingRect.Width, startReelNode.BoundingRect.Height));
                }
            }

            // Casts ReelsCount to Int32 to size the array.
            Vector2D[] reelOffsets = new Vector2D[(Int32)pGameConfig.ReelsCount];

            for (int i = 0; i < pGameConfig.ReelsCount; i++)
            {
                // Subtracts i cell widths so that adding the reel's own column offset later lands
                // on the node position. A reel with no start node takes the initial reel's offset.
                Node reelNode = gameResourcesProvider.FindStartReelNode(i);
                reelOffsets[i] = reelNode != null
                    ? new Vector2D(reelNode.TransformModel.Position.X - i * cellSizePerReel[i].X, reelNode.TransformModel.Position.Y)
                    : new Vector2D(startReelNode.TransformModel.Position.X - initialReelId * cellSizePerReel[i].X, startReelNode.TransformModel.Position.Y);
            }

            // The span from the first reel's origin to the end node, plus one cell so the last
            // column and row are included. For example, a start at (100,50), an end at (900,650)
            // and a cell of (200,120) give (1000,720).
            Vector2D slotSize = slotEndNode.TransformModel.Position - startReelNode.TransformModel.Position + cellSizeDEBUG;
            List<Vector2D> baseSizeList = new List<Vector2D>();
            for (int i = 0; i < pGameConfig.ReelsCount; i++)
            {
                // Full grid size measured in this reel's cells. For example, a cell of (200,120)
                // with 5 reels and 6 lines gives (1000,720).
                baseSizeList.Add(new Vector2D(cellSizePerReel[i].X * pGameConfig.ReelsCount, cellSizePerReel[i].Y * pGameConfig.LinesCount));
            }

            List<Vector2D> offsetByReel = new List<Vector2D>();
            for (int i = 0; i < pGameConfig.ReelsCount; i++)
            {
                // Moves each reel up by one long-icon height, so the tallest long icon can start
                // above the visible area. For example, a cell height of 120 with longestLongIcon 3
                // gives -360.
                offsetByReel.Add(new Vector2D(0, cellSizePerReel[i].Y * - longestLongIcon));
            }

            // Fps is fixed at 60. Offset uses the reference cell height, while OffsetByReel uses
            // each reel's own height.
            ReelsConfig = new MegawaysReelsConfig(slotSize,
                                            cellSizeDEBUG,
                                            pGameConfig.ReelsCount,
                                            pGameConfig.LinesCount,
                                            cellSizePerReel,
                                            baseSizeList)
            {
                Fps = 60,
                ReelsOffset = reelOffsets,
                Offset = new Vector2D(0, cellSizeDEBUG.Y * -longestLongIcon),
                OffsetByReel = offsetByReel
            };
        }

        #endregion Constructors

        /// <summary>
        /// linesInReel needs at least ReelsCount entries. Zero entries are overwritten with
        /// LinesCount in the caller's array itself.
        /// </summary>
        public virtual void UpdateConfig(int[] linesInReel, int initialReelId = 0)
        {
            ReelsSlotGameParams pGameConfig = _container.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;

            int longestLongIcon = (pGameConfig.LongIcons.Count > 0) ? pGameConfig.LongIcons.Select(e => e.Length).Max() : 1;

            IGameResourcesProvider gameResourcesProvider = _container.GetService<IGameResourcesProvider>();

            Node startReelNode = gameResourcesProvider.FindStartReelNode(initialReelId);
            Node slotEndNode = gameResourcesProvider.SlotEndNode;

            Vector2D cellSizeDEBUG = new Vector2D(startReelNode.BoundingRect.Width, startReelNode.BoundingRect.Height);
            List<Vector2D> cellSizePerReel = new List<Vector2D>();
            for (int j = 0; j < pGameConfig.ReelsCount; j++)
            {
                // A zero means the reel uses the default row count. This also keeps the division
                // below from using zero.
                if (linesInReel[j] == 0)
                    linesInReel[j] = (int)pGameConfig.LinesCount;

                Node reelNode = gameResourcesProvider.FindStartReelNode(j);
                if (reelNode != null)
                {
                    // Scales the cell height by LinesCount / rows, so every reel keeps the same
                    // total height. For example, a node height of 120 with LinesCount 6 and 4 rows
                    // gives 120*6/4 = 180, and 180*4 = 720 = 120*6.
                    cellSizePerReel.Add(new Vector2D(reelNode.BoundingRect.Width, reelNode.BoundingRect.Height * pGameConfig.LinesCount / linesInReel[j]));
                }
                else
                {
                    cellSizePerReel.Add(new Vector2D(startReelNode.BoundingRect.Width, startReelNode.BoundingRect.Height * pGameConfig.LinesCount / linesInReel[j]));
                }
            }

            Vector2D[] reelOffsets = new Vector2D[(Int32)pGameConfig.ReelsCount];

            for (int i = 0; i < pGameConfig.ReelsCount; i++)
            {
                Node reelNode = gameResourcesProvider.FindStartReelNode(i);
                reelOffsets[i] = reelNode != null
                    ? new Vector2D(reelNode.TransformModel.Position.X - i * cellSizePerReel[i].X, reelNode.TransformModel.Position.Y)
                    : new Vector2D(startReelNode.TransformModel.Position.X - initialReelId * cellSizePerReel[i].X, startReelNode.TransformModel.Position.Y);
            }

            Vector2D slotSize = slotEndNode.TransformModel.Position - startReelNode.TransformModel.Position + cellSizeDEBUG;
            List<Vector2D> baseSizeList = new List<Vector2D>();
            for (int i = 0; i < pGameConfig.ReelsCount; i++)
            {
                // The height uses this reel's own row count. With the stretched cells it comes out
                // equal for all reels, as in 180*4 = 720.
                baseSizeList.Add(new Vector2D(cellSizePerReel[i].X * pGameConfig.ReelsCount, cellSizePerReel[i].Y * linesInReel[i]));
            }

            List<Vector2D> offsetByReel = new List<Vector2D>();
            for (int i = 0; i < pGameConfig.ReelsCount; i++)
            {
                offsetByReel.Add(new Vector2D(0, cellSizePerReel[i].Y * -longestLongIcon));
            }

            // Replaces the previous config object rather than changing it. Code holding the old
            // ReelsConfig instance keeps the old layout.
            ReelsConfig = new MegawaysReelsConfig(slotSize,
                                            cellSizeDEBUG,
                                            pGameConfig.ReelsCount,
                                            pGameConfig.LinesCount,
                                            cellSizePerReel,
                                            baseSizeList)
            {
                Fps = 60,
                ReelsOffset = reelOffsets,
                Offset = new Vector2D(0, cellSizeDEBUG.Y * -longestLongIcon),
                OffsetByReel = offsetByReel
            };
        }
    }
}
