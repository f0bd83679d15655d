/*
 * Builds the reel layout config from marker nodes in the loaded slot scene. Per-reel sizes and
 * offsets come from each reel's start node, and the total reel set size comes from the start and
 * end markers. Area offsets reserve room above the reels for the longest long icon. A reel without
 * a start node takes the initial reel's size and position. The same config object is exposed both
 * as ReelsConfig and as GameConfig.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Graphics;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using ISlotGameConfigProvider = reelengine.pcl.src.GameComponentsProviders.ISlotGameConfigProvider;


namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	public class CustomReelsConfigProvider : GameComponentProvider, IReelsConfigProvider, ISlotGameConfigProvider
	{
        public IReelsConfig ReelsConfig { get; private set; }

        public ISlotGameConfig GameConfig
        {
            get { return ReelsConfig; }
        }

        public CustomReelsConfigProvider(ServiceContainer c, int initialReelId = 0) : base(c)
        {
            // The as cast requires GameParams to be ReelsSlotGameParams; any other type leaves
            // gameParams null.
            var gameParams = c.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;

            // The length of the longest long icon, or 1 if there are none; lengths 2 and 3 give 3.
            var lengthOfLongIcon = gameParams.LongIcons.Count > 0 ? gameParams.LongIcons.Select(e => e.Length).Max() : 1;
            var rp = c.GetService<IGameResourcesProvider>();
            var contestMovingStartReel0 = rp.FindStartReelNode(initialReelId);                                              
            var slotEnd = rp.SlotEndNode;                                                                                      
            var v = new Vector2D(contestMovingStartReel0.BoundingRect.Width, contestMovingStartReel0.BoundingRect.Height);  
            var reelSize = new List<Vector2D>();
            for (var i = 0; i < gameParams.ReelsCount; i++)
            {
                Node reel = rp.FindStartReelNode(i);
                if (reel != null) {
                    reelSize.Add(new Vector2D(reel.BoundingRect.Width, reel.BoundingRect.Height));
                } else {
                    reelSize.Add(new Vector2D(contestMovingStartReel0.BoundingRect.Width, contestMovingStartReel0.BoundingRect.Height));
                }
            }
             var reelsOffset = new Vector2D[gameParams.ReelsCount];
            for (var i = 0; i < gameParams.ReelsCount; i++) {
                // This is the offset from an evenly spaced grid. For example, reel 2 at X 420 with
                // width 200 gives X offset 20. A reel with no start node takes the initial reel's
                // offset.
                Node startNode = rp.FindStartReelNode(i);
                reelsOffset[i] = startNode != null
                    ? new Vector2D(startNode.TransformModel.Position.X - i * reelSize[i].X,
                        startNode.TransformModel.Position.Y)
                    : new Vector2D(contestMovingStartReel0.TransformModel.Position.X - initialReelId * v.X,
                        contestMovingStartReel0.TransformModel.Position.Y);
            }                                          
            // A start marker at (100, 50), an end marker at (900, 50) and a reel size of (200,
            // 600) give a reel set of (1000, 600).
            var reelSetSize = slotEnd.TransformModel.Position - contestMovingStartReel0.TransformModel.Position + v; 
            var reelAreasSizes = new List<Vector2D>();
            for (var i = 0; i < gameParams.ReelsCount; i++)
            {
                // Each reel area is as wide as the whole reel set and as tall as that reel's
                // height times the line count.
                reelAreasSizes.Add(new Vector2D(reelSetSize.X,
                    reelSize[i].Y * gameParams.LinesCount));
            }
            var reelAreasOffsets = new List<Vector2D>();
            for (var i = 0; i < gameParams.ReelsCount; i++)
            {
                // Each area shifts up by one reel height per long icon line, so height 150 with
                // length 3 gives -450.
                reelAreasOffsets.Add(new Vector2D(0,
                    reelSize[i].Y * -lengthOfLongIcon));
            }

            // Offset uses the initial reel's height, while OffsetByReel uses each reel's own
            // height.
            ReelsConfig = new ReelsConfig(reelSetSize, v, gameParams.ReelsCount, gameParams.LinesCount, reelSize, reelAreasSizes)
            {
                Fps = 60.0F,
                ReelsOffset = reelsOffset,
				Offset = new Vector2D(0, v.Y * -lengthOfLongIcon),
				OffsetByReel = reelAreasOffsets,
            };
        }
	}
}
