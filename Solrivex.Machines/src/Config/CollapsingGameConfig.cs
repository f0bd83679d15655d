/*
 * Extends the game config for collapsing play. After the base constructor has built plain spin
 * configs, the regular and free spin slots are replaced with FreeFallSpinConfig, whose speeds
 * round differently, and each of these modes gets a CollapsingSpinConfig holding its cascade
 * delays. CollapsingConfig sets every delay to zero once its own SpinSpeedMultiplier exceeds 1.
 * FreeFallSpinConfig resolves the reel engine from the service container when a symbol-height cap
 * first needs it.
 */
using Solrivex.Machines.Slots.Config.ConfigDto;
using Pulse;
using Pulse.Json;
using ReelEngine.GameConfig;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Config
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    // config for collapsing
    class CollapsingGameConfig : GameConfig
    {
		public CollapsingSpinConfig RegularSpinCollapsingConfig;
		public CollapsingSpinConfig FreeSpinSpinCollapsingConfig;

		public CollapsingGameConfig(ServiceContainer container, ConfigDto.Config config, int heightResolution) :
			base(container, config, heightResolution) 
        {
			// The base constructor has already assigned SpinConfig instances here; these lines
			// overwrite them, while gift spin and respin keep the base versions.
			RegularSpinConfig = new FreeFallSpinConfig(container, config.regularSpin, config.staticConfig.spinFramerate, heightResolution);
			FreeSpinConfig = new FreeFallSpinConfig(container, config.freeSpin, config.staticConfig.spinFramerate, heightResolution);
			RegularSpinCollapsingConfig = new CollapsingSpinConfig(config.regularSpin);
			FreeSpinSpinCollapsingConfig = new CollapsingSpinConfig(config.freeSpin);
		}

		public CollapsingGameConfig(ServiceContainer container, object config, int heightResolution) :
			base(container, config, heightResolution)
		{
			// Deserializes the raw JSON into the typed DTO so the spin sections can be read here;
			// the base constructor has already parsed the same object.
			var configObj = JsonDeserializer.Deserialize<ConfigDto.Config>(config);
			RegularSpinConfig = new FreeFallSpinConfig(container, configObj.regularSpin, configObj.staticConfig.spinFramerate, heightResolution);
			FreeSpinConfig = new FreeFallSpinConfig(container, configObj.freeSpin, configObj.staticConfig.spinFramerate, heightResolution);
			RegularSpinCollapsingConfig = new CollapsingSpinConfig(configObj.regularSpin);
			FreeSpinSpinCollapsingConfig = new CollapsingSpinConfig(configObj.freeSpin);
		}
	}

	public class FreeFallSpinConfig : SpinConfig
	{
		private readonly int _fps;
		private ReelsEngine _engine;
		private ServiceContainer _container;

		/// <summary>
		/// Resolved on first access and cached, so the container must provide a ReelsEngine by the
		/// time SingleEntitySpinSpeed is first read.
		/// </summary>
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

		public FreeFallSpinConfig(ServiceContainer container, ConfigDto.SpinConfig config, int fps, int heightResolution) 
			: base(container, config, fps, heightResolution) {

			_container = container;
			_fps = fps;
		}

		public override int SpinSpeed
		{
			get
			{
				// Truncates to int before the frame-rate scaling, then uses integer division, and
				// treats any multiplier of 1 or below as 1. Example: spinSpeed 10 at 60 fps gives
				// (int)5.88 = 5, then 5 * 60 * 1136 / 640 = 532, where the base SpinConfig would
				// give 626.
				var speed = SpinSpeedMultiplier > 1 ? (int)(_config.spinSpeed * SpinSpeedMultiplier / 1.7) * _fps * 1136 / 640 : (int)(_config.spinSpeed / 1.7) * _fps * 1136 / 640;
				return speed > MaxSpeed ? MaxSpeed : speed;
			}
		}

		public virtual int SingleEntitySpinSpeed
        {
            get
            {
                var speed = SpinSpeedMultiplier > 1 ? (int)(_config.spinSpeed * SpinSpeedMultiplier / 1.7) * _fps * 1136 / 640 : (int)(_config.spinSpeed / 1.7) * _fps * 1136 / 640;
                // Caps by symbol height: a 170-pixel symbol at 60 fps allows 170 / 1.7 * 60 * 1136
                // / 640 = 10650. Requires ReelConfig to be set.
                var maxSingleSymbolSpeed = (int)(Engine.ReelConfig.SymbolSize.Y / 1.7 * _fps * 1136.0 / 640.0);
                return speed > maxSingleSymbolSpeed ? maxSingleSymbolSpeed : speed;
            }
        }
    }

	/// <summary>
	/// Per-mode holder exposing the cascade delays of one spin section.
	/// </summary>
	public class CollapsingSpinConfig
	{
		private readonly CollapsingConfig _config;

		public CollapsingSpinConfig(ConfigDto.SpinConfig config)
		{
			_config = new CollapsingConfig(config.collapsingParameters);
		}

		public CollapsingConfig CollapsingParameters => _config;
	}

	public class CollapsingConfig
	{
		private CollapsingParameters _config;
		/// <summary>
		/// Public field set by callers; any value above 1 makes every delay below return 0, and
		/// values of 1 or less return the configured delays.
		/// </summary>
		public double SpinSpeedMultiplier = 1.0;

		public CollapsingConfig(CollapsingParameters config)
		{
			_config = config;
		}

		public int ReelFallingStartDelay => SpinSpeedMultiplier > 1 ? 0 : _config.ReelFallingStartDelay;
		public int IconFallingStartDelay => SpinSpeedMultiplier > 1 ? 0 : _config.IconFallingStartDelay;

		public int ReelOutgoingStartDelay => SpinSpeedMultiplier > 1 ? 0 : _config.ReelOutgoingStartDelay;
		public int IconOutgoingStartDelay => SpinSpeedMultiplier > 1 ? 0 : _config.IconOutgoingStartDelay;

		public int RoundFallingStartDelay => SpinSpeedMultiplier > 1 ? 0 : _config.RoundFallingStartDelay;

		public int IconShiftStartDelay => SpinSpeedMultiplier > 1 ? 0 : _config.IconShiftStartDelay;
	}
}
