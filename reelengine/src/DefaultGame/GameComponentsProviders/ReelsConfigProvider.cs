/*
 * Derives the reel layout config from scene node positions and game parameters at construction,
 * and exposes it as both ReelsConfig and GameConfig.
 */
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using System.Linq;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
  ///<inheritdoc cref="IReelsConfigProvider(p)"/>
  public class ReelsConfigProvider : GameComponentProvider, IReelsConfigProvider
  {
    #region IReelsConfigProvider

    public IReelsConfig ReelsConfig { get; private set; }

    #endregion

    #region ISlotGameConfigProvider

    public ISlotGameConfig GameConfig
    {
      get { return ReelsConfig; }
    }

    #endregion
    
    public ReelsConfigProvider(ServiceContainer c) : base(c)
    {
		  ReelsSlotGameParams gameParams = c.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;
		  // maxIconLength is the longest entry in LongIcons, or 1 when there are none; Offset
		  // below is minus that many icon heights.
		  int maxIconLength = gameParams.LongIcons.Count > 0 ? gameParams.LongIcons.Select(x => x.Length).Max() : 1;
		  IGameResourcesProvider resourceProvider = c.GetService<IGameResourcesProvider>();
			TransformModel startTransformModel = resourceProvider.FindStartReelNode(0).TransformModel;
			TransformModel endTrasformmModel = resourceProvider.SlotEndNode.TransformModel;

			// Icon size is the span from the first reel's start node to the slot end node divided
			// by the gaps between reels and lines. For example, start (100, 50), end (500, 350), 5
			// reels and 4 lines give (400 / 4, 300 / 3) = (100, 100).
			Vector2D iconSize = new Vector2D(
				(endTrasformmModel.Position.X - startTransformModel.Position.X) / (gameParams.ReelsCount - 1), 
				(endTrasformmModel.Position.Y - startTransformModel.Position.Y) / (gameParams.LinesCount - 1));

			Vector2D[] reelsOffsets = new Vector2D[gameParams.ReelsCount];
			for (int i = 0; i < gameParams.ReelsCount; ++i)
			{
				// Each reel keeps X at 0 and takes Y from its own start node.
				reelsOffsets[i] = new Vector2D(0, resourceProvider.FindStartReelNode(i).TransformModel.Position.Y);
			}

      // Total size is the icon size times the reels and lines, (500, 400) in the example, and a
      // maxIconLength of 2 gives Offset (0, -200).
      ReelsConfig = new ReelsConfig(new Vector2D(iconSize.X * gameParams.ReelsCount, iconSize.Y * gameParams.LinesCount), iconSize, gameParams.ReelsCount, gameParams.LinesCount)
      {
        Fps = 60,
				ReelsOffset = reelsOffsets,
        Offset = new Vector2D(0, iconSize.Y * -maxIconLength),
      };
    }
  }
}
