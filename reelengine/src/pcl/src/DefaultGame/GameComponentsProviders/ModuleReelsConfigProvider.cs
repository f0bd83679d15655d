/*
 * Builds a uniform reel grid for a slot game module from its module params and scene nodes. A
 * single cell size is derived by dividing the distance between the first reel's start node and the
 * slot-end node by the number of gaps between reels and between lines. Each reel gets only a
 * vertical origin. Per-reel sizes are passed as null, so every reel shares the one cell size.
 */
using System;
using System.Linq;
using Pulse;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    public class ModuleReelsConfigProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider, ReelEngine.GameComponentsProviders.IReelsConfigProvider, ISlotGameConfigProvider
    {
        #region Properties

        #region IReelsConfigProvider Members

        public ReelEngine.GameComponents.IReelsConfig ReelsConfig { get; private set; }

        #endregion IReelsConfigProvider Members

        #region IReelsConfigProvider<ReelsConfig>

        public ISlotGameConfig GameConfig => ReelsConfig;

        #endregion

        #endregion Properties

        #region Constructors

        public ModuleReelsConfigProvider(ServiceContainer c)
            : base(c)
        {
            // ModuleParams must be a ReelsSlotGameParams, or the null result throws on the next
            // line.
            var mGameConfig = c.GetService<ISlotGameModule>().ModuleParams as ReelsSlotGameParams;
            int longestLongIcon = (mGameConfig.LongIcons.Count > 0) ? mGameConfig.LongIcons.Select(e => e.Length).Max() : 1;

            var gameResourcesProvider = c.GetService<IGameResourcesProvider>();

            // Reel 0's start node must exist because its transform is read directly.
            var firstReelTransform = gameResourcesProvider.FindStartReelNode(0).TransformModel;
            var lastEdgeTransform = gameResourcesProvider.SlotEndNode.TransformModel;

            // Divides by count minus one, so at least two reels and two lines are needed. For
            // example, first X 100, end X 900 and 5 reels give a width of 800/4 = 200.
            Vector2D cellSize = new Vector2D(
                (lastEdgeTransform.Position.X - firstReelTransform.Position.X) / (mGameConfig.ReelsCount - 1),
                (lastEdgeTransform.Position.Y - firstReelTransform.Position.Y) / (mGameConfig.LinesCount - 1));

            Vector2D[] tmpReelOffsets = new Vector2D[(Int32)mGameConfig.ReelsCount];

            for (int i = 0; i < mGameConfig.ReelsCount; i++)
            {
                // The X offset is zero for every reel. Only each start node's Y is kept, and each
                // reel's start node must exist.
                tmpReelOffsets[i] = new Vector2D(0, gameResourcesProvider.FindStartReelNode(i).TransformModel.Position.Y);
            }

            // The slot size is just cell times count, for example (200*5, 120*6) = (1000,720). The
            // two trailing nulls mean there are no per-reel cell or base sizes.
            ReelsConfig = new ReelEngine.DefaultGame.GameComponents.ReelsConfig(new Vector2D(cellSize.X * mGameConfig.ReelsCount, cellSize.Y * mGameConfig.LinesCount),
                                                                                 cellSize,
                                                                                 mGameConfig.ReelsCount,
                                                                                 mGameConfig.LinesCount,
                                                                                 null, null)
            {
                Fps = 60,
                ReelsOffset = tmpReelOffsets,
                Offset = new Pulse.Vector2D(0, cellSize.Y * -longestLongIcon)
            };
        }

        #endregion Constructors
    }
}
