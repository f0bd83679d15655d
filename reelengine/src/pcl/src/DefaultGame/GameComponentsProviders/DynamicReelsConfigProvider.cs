/*
 * Builds the reel layout config from the scene. Reel start nodes give per-reel symbol sizes and
 * positions, the slot end node gives the overall slot extent, and the game params give the reel,
 * line and long-icon counts. The constructor builds the config once with no extra offsets, and
 * UpdateConfig rebuilds it from scratch with new per-reel offsets. GameConfig always returns the
 * current ReelsConfig, and the virtual CreateConfig turns the computed sizes and offsets into the
 * config object.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
      public class DynamicReelsConfigProvider : GameComponentProvider, IDynamicReelsConfigProvider, IReelsConfigProvider, ISlotGameConfigProvider
      {
            /// <summary>
            /// Kept so that UpdateConfig can rerun GenerateConfig against the same services.
            /// </summary>
            private ServiceContainer _container;
            private readonly int _initialReelId;

            public IReelsConfig ReelsConfig { get; private set; }

            public ISlotGameConfig GameConfig => ReelsConfig;

            public DynamicReelsConfigProvider(ServiceContainer c, int initialReelId = 0) : base(c)
            {
                  _container = c;
                  _initialReelId = initialReelId;
                  GenerateConfig(c, initialReelId, new List<Vector2D>());
            }

            private void GenerateConfig(ServiceContainer c, int initialReelId, List<Vector2D> additionalReelsOffset)
            {
                  var slotGameParams = c.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;
                  // Height in symbols of the longest long icon, or 1 when the game has none; long
                  // icons of lengths 2 and 3 give 3. This sets how far the reel strip is shifted
                  // up by the offsets below.
                  var maxIconLength = slotGameParams.LongIcons.Count > 0 ? slotGameParams.LongIcons.Select(e => e.Length).Max() : 1;

                  var resourceProvider = c.GetService<IGameResourcesProvider>();
                  // The initial reel's start node is the fallback for reels without a node and the
                  // origin of the slot size, so it must exist; its bounds are read below without a
                  // null check.
                  var startReelNode = resourceProvider.FindStartReelNode(initialReelId);

                  var symbolNode = resourceProvider.SlotEndNode;
                  Vector2D symbolSize = new Vector2D(startReelNode.BoundingRect.Width, startReelNode.BoundingRect.Height);

                  // One symbol size per reel, taken from that reel's start node bounds or from the
                  // initial reel's, so reels may have different symbol sizes.
                  var symbolSizesByReel = new List<Vector2D>();
                  for (var i = 0; i < slotGameParams.ReelsCount; i++)
                  {
                        var reelNode = resourceProvider.FindStartReelNode(i);
                        if (reelNode != null)
                        {
                              symbolSizesByReel.Add(new Vector2D(reelNode.BoundingRect.Width, reelNode.BoundingRect.Height));
                        }
                        else
                        {
                              symbolSizesByReel.Add(new Vector2D(startReelNode.BoundingRect.Width, startReelNode.BoundingRect.Height));
                        }
                  }

                  var reelsOffsetByReel = new Vector2D[slotGameParams.ReelsCount];
                  for (var i = 0; i < slotGameParams.ReelsCount; i++)
                  {
                        // Offsets passed to UpdateConfig are added per reel by index; reels past
                        // the end of that list get no extra offset.
                        var addOffset = additionalReelsOffset.Count > i ? additionalReelsOffset[i] : Vector2D.Zero;
                        // The reel's own slot width is removed so that the offset plus i symbol
                        // widths lands on the node, e.g. node x 520, reel 2 of width 200 gives
                        // 120. A reel with no start node takes the initial reel's offset.
                        var reelNode = resourceProvider.FindStartReelNode(i);
                        reelsOffsetByReel[i] = reelNode != null
                              ? new Vector2D(reelNode.TransformModel.Position.X - i * symbolSizesByReel[i].X + addOffset.X, reelNode.TransformModel.Position.Y + addOffset.Y)
                              : new Vector2D(startReelNode.TransformModel.Position.X - initialReelId * symbolSizesByReel[i].X + addOffset.X, startReelNode.TransformModel.Position.Y + addOffset.Y);
                  }
                  // Slot extent runs from the initial reel's start node to the slot end node and
                  // includes the end symbol: start (100, 50), end (900, 350) and symbol 200x150
                  // give (1000, 450).
                  var slotSize = symbolNode.TransformModel.Position - startReelNode.TransformModel.Position + symbolSize;

                  var slotSizeByReelList = new List<Vector2D>();
                  for (int i = 0; i < slotGameParams.ReelsCount; i++)
                  {
                        // Every reel shares the overall width, but its height is its own symbol
                        // height times the line count, e.g. 150 x 3 = 450.
                        slotSizeByReelList.Add(new Vector2D(slotSize.X, symbolSizesByReel[i].Y * slotGameParams.LinesCount));
                  }

                  var offsetByReel = new List<Vector2D>();
                  for (int i = 0; i < slotGameParams.ReelsCount; i++)
                  {
                        // Shifts each reel up by maxIconLength of its own symbol heights, e.g.
                        // height 150 with a longest icon of 3 gives -450.
                        offsetByReel.Add(new Vector2D(0, symbolSizesByReel[i].Y * -maxIconLength));
                  }


                  ReelsConfig = CreateConfig(slotSize, symbolSize, slotGameParams.ReelsCount, slotGameParams.LinesCount, 60, maxIconLength, symbolSizesByReel, slotSizeByReelList, reelsOffsetByReel, offsetByReel);
            }

            /// <summary>
            /// Override to build a different config; the default sets the global Offset from the
            /// shared symbol size and maxIconLength, the same way OffsetByReel is built per reel.
            /// </summary>
            protected virtual IReelsConfig CreateConfig(Vector2D slotSize, Vector2D symbolSize, uint reelCount, uint lineCount, int fps = 60, int maxIconLength = 1, List<Vector2D> symbolSizeByReel = null, List<Vector2D> slotSizeByReel = null, Vector2D[] reelsOffset = null, List<Vector2D> offsetByReel = null)
            {
                  return new ReelsConfig(slotSize, symbolSize, reelCount, lineCount, symbolSizeByReel, slotSizeByReel)
                  {
                        Fps = 60,

                        ReelsOffset = reelsOffset,

                        Offset = new Vector2D(0, symbolSize.Y * -maxIconLength),
                        OffsetByReel = offsetByReel
                  };
            }

            /// <summary>
            /// Rereads scene nodes and game params and assigns a new ReelsConfig object, so code
            /// holding the old config object does not see the change.
            /// </summary>
            public void UpdateConfig(List<Vector2D> updatedReelsOffset)
            {
                  GenerateConfig(_container, _initialReelId, updatedReelsOffset);
            }
      }
}
