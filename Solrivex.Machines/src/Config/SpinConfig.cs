/*
 * Wraps one spin mode's JSON and converts it into engine values. Speeds start from the raw
 * spinSpeed divided by 1.7 and scaled by frame rate, a 1136/640 factor and SpinSpeedMultiplier,
 * then are capped by either a reel-width maximum or a symbol-height maximum. Delays are divided by
 * the multiplier. The reel engine that supplies the caps is resolved from the service container on
 * first use and cached.
 */
using ConfigDto = Solrivex.Machines.Slots.Config.ConfigDto;
using Pulse;
using ReelEngine.GameConfig;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using System;

namespace Solrivex.Machines.Slots.Config
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class SpinConfig : ISpinConfig
	{
		protected readonly ConfigDto.SpinConfig _config;
		private readonly int _fps;
		private readonly int _heightResolution;

		private ServiceContainer _container;
		private ReelsEngine _engine;

		private ReelsEngine Engine
		{
			get
			{
				if (_engine == null)
				{
					_engine = (ReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine;
				}
				return _engine;
			}
		}

		/// <summary>
		/// Example: a slot 200 wide at 60 fps allows 200 * 0.7 * 60 = 8400; without a reel config
		/// the height resolution is used in place of the width.
		/// </summary>
		protected int MaxSpeed
		{
			get
			{

				var reelWidth = Engine.ReelConfig != null ? Engine.ReelConfig.SlotSize.X : _heightResolution;
				return (int)(reelWidth * 0.7 * _fps);
			}
		}

		public SpinConfig(ServiceContainer container, ConfigDto.SpinConfig config, int fps, int heightResolution)
		{
			_container = container;
			_config = config;
			_fps = fps;
			_heightResolution = heightResolution;
			// Starts at 1 so speeds and delays stay unscaled until a caller sets it.
			SpinSpeedMultiplier = 1;
		}

        public System.Collections.Generic.List<System.Collections.Generic.List<int>> SpinedReels => _config.reels;
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> noWinReels => _config.noWinReels;

		public virtual int SpinSpeed
		{
			get
			{
				// Floating point throughout: spinSpeed 10 at 60 fps with multiplier 1 gives 10 /
				// 1.7 * 60 * 1136 / 640 = 626.47, truncated to 626, then capped by MaxSpeed.
				var speed = (int)(_config.spinSpeed/1.7 * _fps * 1136 / 640 * SpinSpeedMultiplier);
				return speed > MaxSpeed ? MaxSpeed : speed;
			}
		}
		
		public virtual int SingleEntitySpinSpeed
		{
			get
			{
                var speed = (int)(_config.spinSpeed / 1.7  * _fps * 1136 / 640 * SpinSpeedMultiplier);
				// Needs ReelConfig to be set. A 170-pixel symbol at 60 fps caps the speed at 170 /
				// 1.7 * 60 * 1136 / 640 = 10650.
				var maxSingleSymbolSpeed = (int)(Engine.ReelConfig.SymbolSize.Y/1.7 * _fps * 1136.0 / 640.0);
				return speed > maxSingleSymbolSpeed ? maxSingleSymbolSpeed : speed; 
			}
		}

        public virtual int CollapseSpinSpeed
        {
            get
            {
                // Ignores the multiplier and any cap, and truncates before the integer math:
                // spinSpeed 10 at 60 fps gives 5 * 60 * 1136 / 640 = 532.
                var speed = (int)(_config.spinSpeed / 1.7) * _fps * 1136 / 640;
                return speed;
            }
        }

        public double SpinSpeedMultiplier { get; set; }

		public bool UseAnticipation => _config.useAntisipation;
		public int[] Directions => _config.directions;
		public int AccelerationDuration => _config.spinDuration.accelerationDuration;
		/// <summary>
		/// Higher multipliers shorten delays: 400 with multiplier 2 gives 200.
		/// </summary>
		public int SpinStartDelay => (int) (_config.spinDuration.spinStartDelay / SpinSpeedMultiplier);
		public int SpinStopDelay => (int)(_config.spinDuration.spinStopDelay / SpinSpeedMultiplier);
		public int NoWinDelay => _config.autoSpinNoWinDelay;
		public int BlinkDuration => _config.wins.winsBlinksDuration;
		/// <summary>
		/// Configured blink count minus one, at least 1: 3 gives 2, and 1 or 0 give 1.
		/// </summary>
		public int BlinkIterations => Math.Max(_config.wins.winsBlinks - 1, 1);
		/// <summary>
		/// Other members dereference the DTO, so callers check this first when a mode's section may
		/// be absent.
		/// </summary>
		public bool Initialized => _config != null;

		/// <summary>
		/// Builds a new wrapper on each read, so a multiplier set on one returned object is not
		/// seen by the next read.
		/// </summary>
		public IAnticipationConfig AnticipationConfig => new AnticipationConfig(_container, _config.anticipationParameters, _fps, _heightResolution);

		public IIconWithValuesConfig IconWithValuesConfig => new IconWithValuesConfig(_container, _config.IconWithValuesParameters);

    }
}
