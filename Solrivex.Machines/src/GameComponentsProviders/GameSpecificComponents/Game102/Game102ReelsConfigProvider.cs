/*
 * Derives Game102 reel geometry from scene node positions and serves it through both
 * IReelsConfigProvider and ISlotGameConfigProvider. The constructor and UpdateConfig run the same
 * calculation; each call stores a new ReelsConfig object, so holders of the old instance keep the
 * old geometry.
 */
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

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game102
{
	public class Game102ReelsConfigProvider : GameComponentProvider, IReelsConfigProvider, ISlotGameConfigProvider
	{
		private ServiceContainer _container;
		public IReelsConfig ReelsConfig { get; private set; }

		/// <summary>
		/// Returns the reels config itself, so both interfaces share one object.
		/// </summary>
		public ISlotGameConfig GameConfig
		{
			get
			{
				return ReelsConfig;
			}
		}
		public Game102ReelsConfigProvider(ServiceContainer c)
			: base(c)
		{
			_container = c;
			var param = _container.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;

			// Longest long-icon length, or 1 without long icons; Offset moves the reel window up
			// by that many symbol heights.
			int maximalLongIconLength = param.LongIcons.Count > 0 ? param.LongIcons.Select(e => e.Length).Max() : 1;
			IGameResourcesProvider resProvider = c.GetService<IGameResourcesProvider>();
			TransformModel startLeftSymbol = resProvider.FindStartReelNode(0).TransformModel;
			TransformModel endRightSymbol = resProvider.SlotEndNode.TransformModel;
			// The span from the first reel start node to the slot end node, split into gaps: start
			// X 100, end X 500 and 5 reels give a width of 400 / 4 = 100.
			Vector2D symbolSize = new Vector2D((endRightSymbol.Position.X - startLeftSymbol.Position.X) / (param.ReelsCount - 1), (endRightSymbol.Position.Y - startLeftSymbol.Position.Y) / (param.LinesCount - 1));
			Vector2D[] reelsOffset = new Vector2D[param.ReelsCount];
			for (int i = 0; i < param.ReelsCount; i++)
			{
				// Each reel keeps only its start node's Y, so reels can start at different
				// heights; the X offset is 0.
				reelsOffset[i] = new Vector2D(0f, resProvider.FindStartReelNode(i).TransformModel.Position.Y);
			}
			// Total size is symbol size times reels and lines; with symbol height 120 and longest
			// icon 3, Offset Y is -360.
			ReelsConfig = new ReelsConfig(new Vector2D(symbolSize.X * param.ReelsCount, symbolSize.Y * param.LinesCount), symbolSize, param.ReelsCount, param.LinesCount, null, null)
			{
				Fps = 60f,
				ReelsOffset = reelsOffset,
				Offset = new Vector2D(0f, symbolSize.Y * -maximalLongIconLength)
			};



		}
		/// <summary>
		/// Repeats the constructor's calculation against the current node positions; UpdateReels
		/// calls it when the icon group changes.
		/// </summary>
		public void UpdateConfig()
		{
			var param = _container.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;

			int maximalLongIconLength = param.LongIcons.Count > 0 ? param.LongIcons.Select(e => e.Length).Max() : 1;
			IGameResourcesProvider resProvider = _container.GetService<IGameResourcesProvider>();
			TransformModel startLeftSymbol = resProvider.FindStartReelNode(0).TransformModel;
			TransformModel endRightSymbol = resProvider.SlotEndNode.TransformModel;
			Vector2D symbolSize = new Vector2D((endRightSymbol.Position.X - startLeftSymbol.Position.X) / (param.ReelsCount - 1), (endRightSymbol.Position.Y - startLeftSymbol.Position.Y) / (param.LinesCount - 1));
			Vector2D[] reelsOffset = new Vector2D[param.ReelsCount];
			for (int i = 0; i < param.ReelsCount; i++)
			{
				reelsOffset[i] = new Vector2D(0f, resProvider.FindStartReelNode(i).TransformModel.Position.Y);
			}
			ReelsConfig = new ReelsConfig(new Vector2D(symbolSize.X * param.ReelsCount, symbolSize.Y * param.LinesCount), symbolSize, param.ReelsCount, param.LinesCount, null, null)
			{
				Fps = 60f,
				ReelsOffset = reelsOffset,
				Offset = new Vector2D(0f, symbolSize.Y * -maximalLongIconLength)
			};
		}
	}
}
