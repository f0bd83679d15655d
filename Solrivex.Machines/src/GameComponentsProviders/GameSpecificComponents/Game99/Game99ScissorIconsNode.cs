/*
 * Draws reel icons, clipping icons on a single-spinning reel to the screen band of their own cell
 * with per-cell scissor rasterizer states. The states are built when the state machine enters
 * Init. They are disposed and rebuilt whenever the display mode changes, and they are keyed by the
 * reels engine's icon position. At draw time a single-spinning icon gets its cell's state, while
 * any other icon has its state cleared; each icon is then positioned, updated and drawn.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Graphics;
using ReelEngine.GameComponentsProviders;
using Pulse.Graphics.States;
using ReelEngine.GameComponents;
using MetroLog;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using Pulse.Scene;
using System;
using Solrivex.Common.Services;
using ReelEngine.NetAPI;
using Pulse.Platform;
using Pulse.Graphics.Batching;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game99ScissorIconsNode : IconsNode
	{

		private ReelsEngine _reelsEngine;
		private readonly IDeviceInfoProvider _deviceInfoProvider;

		/// <summary>
		/// Resolved from the game engine provider on first access and cached after that.
		/// </summary>
		private ReelsEngine ReelsEngine
		{
			get
			{
				if (_reelsEngine == null)
				{
					_reelsEngine = (ReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine;
				}
				return _reelsEngine;
			}
		}

		/// <summary>
		/// Keyed by IconAnimationHelper.GetPosition(reel, line). This node creates these states and
		/// disposes them in ClearDescriptions.
		/// </summary>
		private Dictionary<int, RasterizerState> _rasterizerStates = new Dictionary<int, RasterizerState>();
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game99ScissorIconsNode");

		public Game99ScissorIconsNode(ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IDeviceInfoProvider deviceInfoProvider, IReelsConfig reelsConfig)
			: base(c, game, gameResourcesProvider, reelsConfig)
		{
			_deviceInfoProvider = deviceInfoProvider;
			GameStateMachine<ISpinResponse> gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
			// Initial states are built on entering Init. Display mode changes rebuild them, and
			// Dispose detaches that handler.
			gameStateMachine.Init.Entered += GenerateRasterizerDescriptions;
			Game.GameView.DisplayModeChange += UpdateRasterizeDescriptions;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			Game.GameView.DisplayModeChange -= UpdateRasterizeDescriptions;
		}

		private void UpdateRasterizeDescriptions(DisplayMode obj)
		{
			ClearDescriptions();
			GenerateRasterizerDescriptions();
		}

		public void GenerateRasterizerDescriptions()
		{
			for (var x = 0; x < ReelsEngine.InternalConfig.ReelCount; x++)
			{
				// Rows stop at LineCount minus AdditionalLines, so extra lines get no entry and
				// ApplyRasterizerState leaves their state as it is.
				for (var y = 0; y < ReelsEngine.InternalConfig.LineCount - ReelsEngine.InternalConfig.AdditionalLines; y++)
				{
					List<IconDescr> descr = _slotParams.LongIcons;
					IPlatform platform = Game.Platform;
					ViewPort viewPort = Game.RenderSupport.DefaultRasterizerState.Description.ViewPort;
					Size actualScreenSize = platform.GameView.CurrentDisplayMode.Size;
					// Portrait sizes are swapped so the scissor spans the longer side; 768x1024
					// becomes 1024x768.
					actualScreenSize = actualScreenSize.Width < actualScreenSize.Height
						? new Size(actualScreenSize.Height, actualScreenSize.Width) : actualScreenSize;
					Node node = _gameResourcesProvider.SlotIconsHolder.FindById(string.Format("icon_holder_{0}_{1}", x, y));

					RectangleF projectionRect = RenderSupport.DefaultProjectionState.Description.ParallelProjection;

					// Pixels per projection unit; a 1536-pixel viewport over a 768-unit projection
					// gives 2.
					float projectionScaleFactor = viewPort.Height / projectionRect.Height;
					float nodeWidth = (node.BoundingRect.Width);
					float nodeHeight = (node.BoundingRect.Height);
					var reelScale = _gameResourcesProvider.SlotNode.Children.FirstOrDefault().TransformModel.Scale.Y;
					// If the first slot child's Y scale is about 0.8 on the ios resource platform
					// with a 768-unit projection at factor 2, the scale is taken as 1. The band
					// then keeps the unscaled node height.
					if (Math.Abs(reelScale - 0.8) < 0.01 && _deviceInfoProvider.ResPlatform == "ios" && (Math.Abs(projectionRect.Height - 768) < 0.01) && (Math.Abs(projectionScaleFactor - 2) < 0.01))
					{
						reelScale = 1;
					}
					nodeHeight *= reelScale;

					//NOTE: The idea starts from top left corner
					Vector2D WorldPosition = new Vector2D(node.TransformModel.WorldPosition.X - projectionRect.X,
						node.TransformModel.WorldPosition.Y - projectionRect.Y);

					string runtimeName = GraphicsDevice.GetType().ToString();

					RasterizerDescription descript = new RasterizerDescription();

					//NOTE: The idea starts from top left corner for DX and bottom left for others
					if (runtimeName == "Pulse.Internal.DirectX.DirectXGraphicsDevice")
					{
						descript = new RasterizerDescription
						{
							ScissocTestEnable = true,
							ViewPortEnable = true,
							Scissor = new Rectangle(0,
							(int)(WorldPosition.Y * projectionScaleFactor + viewPort.Top),
							actualScreenSize.Width,
							(int)(nodeHeight * projectionScaleFactor)),
							ViewPort = viewPort
						};
					}
					else
					{
						// Other devices measure from the bottom, so the band is flipped. With a
						// 768-unit projection, the same cell starts at (768 - 100 - 150) * 2 =
						// 1036.
						descript = new RasterizerDescription
						{
							ScissocTestEnable = true,
							ViewPortEnable = true,
							Scissor = new Rectangle(0,
							(int)((projectionRect.Height - WorldPosition.Y - nodeHeight) * projectionScaleFactor + viewPort.Top),
							actualScreenSize.Width,
							(int)(nodeHeight * projectionScaleFactor)),
							ViewPort = viewPort
						};
					}
					var position = ReelsEngine.IconAnimationHelper.GetPosition(x, y);
					// Removing the old entry first stops Dictionary.Add from throwing when Init is
					// entered again without a clear.
					if (_rasterizerStates.ContainsKey(position))
					{
						_rasterizerStates.Remove(position);
					}
					_rasterizerStates.Add(position, GraphicsDevice.CreateState<RasterizerState>(descript));
				}
			}
		}

		private void ApplyRasterizerState(IconsInfo iconInfo)
		{
			Node icon = iconInfo.Icon;
			var reelIndex = iconInfo.ReelIndex;
			var lineIndex = iconInfo.LineIndex;
			var position = ReelsEngine.IconAnimationHelper.GetPosition(reelIndex, lineIndex);
			if (_rasterizerStates.ContainsKey(position))
			{
				icon.RasterizerState = _rasterizerStates[position];
			}
		}

		/// <summary>
		/// Only single-spinning icons are clipped. Other icons drop any scissor state, so a clip
		/// set during a single spin does not carry over.
		/// </summary>
		protected override void DrawInternal(IconsInfo iconInfo, GameTime time, Batcher batcher)
		{
			if (iconInfo.IsSingleSpinning)
				ApplyRasterizerState(iconInfo);
			else {
				if (iconInfo.Icon.RasterizerState != null) iconInfo.Icon.RasterizerState = null;
			}
			iconInfo.Icon.TransformModel.Position = iconInfo.Position;
			iconInfo.Icon.Update(time, TransformModel, ProcessedCustomModels);
			iconInfo.Icon.Draw(time, batcher);
		}

		protected override void OnDeinitialize()
		{
			ClearDescriptions();
			Clear();
		}

		/// <summary>
		/// Disposes each state before emptying the dictionary. This runs on display mode changes
		/// and on deinitialization.
		/// </summary>
		public override void ClearDescriptions()
		{
			foreach (var item in _rasterizerStates)
			{
				item.Value.Dispose();
			}
			_rasterizerStates.Clear();
		}
	}
}
