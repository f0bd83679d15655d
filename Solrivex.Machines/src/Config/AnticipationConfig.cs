/*
 * Turns the anticipation section of the spin JSON into runtime values. The configured spin speed
 * is scaled by frame rate, a 1136/640 factor and SpinSpeedMultiplier, then capped by a maximum
 * taken from the reel slot width. Per-symbol thresholds come from the symbol's position in the
 * icons array, which picks the same index of a parallel count array. The remaining members pass
 * DTO arrays and durations through unchanged.
 */
using Solrivex.Machines.Slots.Config.ConfigDto;
using Pulse;
using ReelEngine.GameConfig;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using System.Linq;

namespace Solrivex.Machines.Slots.Config
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class AnticipationConfig : IAnticipationConfig
	{
		private readonly AnticipationParameters _config;
		private readonly int _fps;
		private readonly int _heightResolution;
		private ServiceContainer _container;

		/// <summary>
		/// Reads only the first threshold; a missing or empty array gives 2.
		/// </summary>
		public int MinIconsForAnticipation => _config.minIconsForAnticipation != null && _config.minIconsForAnticipation.Length != 0 ? _config.minIconsForAnticipation[0] : 2;

		/// <summary>
		/// Resolves the engine from the container on every read. Example: a slot 200 wide at 60 fps
		/// gives 200 * 0.7 * 60 = 8400; without a reel config the height resolution is used in
		/// place of the width.
		/// </summary>
		private int MaxSpeed
		{
			get
			{
				var engine = (ReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine;
				var reelWidth = engine.ReelConfig != null ? engine.ReelConfig.SlotSize.X : _heightResolution;
				return (int)(reelWidth * 0.7 * _fps);
			}
		}

		public AnticipationConfig(ServiceContainer container, AnticipationParameters config, int fps, int heightResolution)
		{
			_container = container;
			_config = config;
			_fps = fps;
			_heightResolution = heightResolution;
			// Starts at 1 so speeds stay unscaled until a caller sets a multiplier.
			SpinSpeedMultiplier = 1;
		}

		public int AccelerateAnticipatedSpinSpeed
		{
			get
			{
				// Example: spinSpeed 10, 60 fps and multiplier 1 give 10 * 60 * 1136 / 640 = 1065
				// before the MaxSpeed cap.
				var speed = (int)(_config.spinSpeed * _fps * 1136 / 640 * SpinSpeedMultiplier);
				return speed > MaxSpeed ? MaxSpeed : speed;
			}
		}

		public int SlowDownAnticipatedSpinSpeed
		{
			get
			{
				// A quarter of the accelerated speed: spinSpeed 10 at 60 fps gives 2.5 * 60 * 1136
				// / 640 = 266.25, truncated to 266.
				var speed = (int)(_config.spinSpeed / 4.0 * _fps * 1136.0 / 640.0 * SpinSpeedMultiplier);
				return speed > MaxSpeed ? MaxSpeed : speed;
			}
		}

		public double SpinSpeedMultiplier { get; set; }

		public int AcceleratedDuration => 20;
		public int[][] AnticipationReels => _config.reels;
		public int[] AnticipationIcons => _config.icons;
		/// <summary>
		/// Has no default of 2 like MinIconsForWinForIcon, so the array must hold at least one
		/// entry.
		/// </summary>
		public int MinIconsForWin => _config.anticipationMinIconsForWin[0];

		public int MinIconsForAnticipationForSymbol(int symbolId)
		{
			// The symbol's position in icons selects the entry of minIconsForAnticipation, so both
			// arrays must be ordered alike; when icons is null, index 0 is used. Example: icons
			// [5, 9] and counts [3, 4] give 4 for symbol 9.
			var symbolIndex = _config.icons?.ToList().IndexOf(symbolId) ?? 0;
			return _config.minIconsForAnticipation != null && _config.minIconsForAnticipation.Length != 0 ? _config.minIconsForAnticipation[symbolIndex] : 2;

		}

		public int MinIconsForWinForIcon(int symbol)
		{
			// Same parallel lookup against anticipationMinIconsForWin, falling back to 2 when that
			// array is missing or empty.
			var symbolIndex = _config.icons?.ToList().IndexOf(symbol) ?? 0;
			return _config.anticipationMinIconsForWin != null && _config.anticipationMinIconsForWin.Length != 0 ? _config.anticipationMinIconsForWin[symbolIndex] : 2;
		}

		public int[] StopBehaviorIconsByPos => _config.stopBehaviorIconsByPos;

		public int[][] StopBehaviorConnectedIcons => _config.stopBehaviorConnectedIcons;
		public int[][] StopBehaviorReels => _config.stopBehaviorReels;
		public int[] StopBehaviorIcons => _config.stopBehaviorIcons;
		public int[] MinIconsForStopBehavior => _config.stopBehaviorMinIconsForWin;
		public int ContinueDurationAnticipating => _config.continueDurationAnticipating;
		public int ContinueDurationNotAnticipating => _config.continueDurationNotAnticipating;
	}
}
