/*
 * Builds the game's runtime configuration from one JSON object, parsing it both into the typed
 * Config DTO and into a raw string-keyed dictionary. The typed pass feeds wrappers for the static
 * section, anticipation, icon values, the four spin modes and any named spin configs, all using
 * the static frame rate. The raw dictionary lets GetFakeConfig and GetFakeNoWinReels parse any
 * other top-level section as a StaticConfig on demand. Feature settings are registered by their
 * runtime type so GetSlotFeatureConfig can return them by type.
 */
using Solrivex.Machines.Slots.Config.ConfigDto;
using Pulse;
using Pulse.Json;
using ReelEngine.GameConfig;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Config
{
	public class GameConfig : IGameConfig
	{
		public IStaticConfig StaticConfig { get; private set; }
		public IAnticipationConfig AnticipationConfig { get; set; }
		public ISpinConfig RegularSpinConfig { get; set; }
		public ISpinConfig FreeSpinConfig { get; set; }
		public ISpinConfig ReSpinConfig { get; set; }
		public ISpinConfig GiftSpinConfig { get; set; }
		public IIconWithValuesConfig IconWithValuesConfig { get; set; }

		// Slot features configs
		public SlotFeaturesConfig SlotFeaturesConfig { get; set; }

		/// <summary>
		/// Top-level sections kept untyped and deserialized again on each fake-reel lookup.
		/// </summary>
		public Dictionary<string, object> _config;
		/// <summary>
		/// Keyed by the feature's config type; GetSlotFeatureConfig casts entries back to that
		/// type.
		/// </summary>
		public Dictionary<System.Type, object> featureConfigs = new Dictionary<System.Type, object>();
		public Dictionary<string, ISpinConfig> _namedSpinConfig = new Dictionary<string, ISpinConfig>();

		private ServiceContainer _container;
		private int _heightResolution;
        private int _spinFramerate;

		public GameConfig(ServiceContainer container, object configJson, int heightResolution)
		{
			_container = container;
			var config = JsonDeserializer.Deserialize<ConfigDto.Config>(configJson);
			_config = JsonDeserializer.Deserialize<Dictionary<string, object>>(configJson);

			// staticConfig must be present, since its frame rate feeds every speed conversion
			// below.
			_spinFramerate = config.staticConfig.spinFramerate;
			_heightResolution = heightResolution;

			StaticConfig = new StaticConfig(config.staticConfig);
			IconWithValuesConfig = new IconWithValuesConfig(container, config.IconWithValuesParameters);
			AnticipationConfig = new AnticipationConfig(container, config.anticipationParameters, _spinFramerate, heightResolution);
			RegularSpinConfig = new SpinConfig(container, config.regularSpin, _spinFramerate, heightResolution);
			FreeSpinConfig = new SpinConfig(container, config.freeSpin, _spinFramerate, heightResolution);
			GiftSpinConfig = new SpinConfig(container, config.giftSpin, _spinFramerate, heightResolution);
			ReSpinConfig = new SpinConfig(container, config.reSpin, _spinFramerate, heightResolution);

			// features configs
			SlotFeaturesConfig = config.SlotFeaturesConfig;

			// Only the staged free-spins collect and stacked-reels stop configs are registered;
			// absent ones stay out of the map.
			if(SlotFeaturesConfig != null)
			{
				if(SlotFeaturesConfig.StagedFreeSpinsCollectConfig != null)
				{
					featureConfigs.Add(typeof(StagedFreeSpinsCollectConfig), SlotFeaturesConfig.StagedFreeSpinsCollectConfig);
				}

				if(SlotFeaturesConfig.StackedReelsStopSlotActionConfig != null)
				{
					featureConfigs.Add(typeof(StackedReelsStopSlotActionConfig), SlotFeaturesConfig.StackedReelsStopSlotActionConfig);
				}
			}

			if (config.NamedSpinConfigs != null)
			{
				// Each named section becomes its own SpinConfig, looked up later by the same key.
				foreach (var config2 in config.NamedSpinConfigs)
				{
					_namedSpinConfig.Add(config2.Key, new SpinConfig(container, config2.Value, _spinFramerate, heightResolution));
				}
			}
		}

		public ISpinConfig GetNamedConfig(string name)
		{
			ISpinConfig spinConfig;
			// Leaves spinConfig null when the name is unknown, so callers get null rather than an
			// exception.
			_namedSpinConfig.TryGetValue(name, out spinConfig);
			return spinConfig;
		}

		public int[][] GetFakeConfig(string name)
		{
			// A top-level section with this name supplies its reels; otherwise the reels of
			// staticConfig are returned. In both cases the section is parsed again on each call.
			if (_config.ContainsKey(name))
			{
				return JsonDeserializer.Deserialize<ConfigDto.StaticConfig>(_config[name]).reels;
			}
			else
			{
				return JsonDeserializer.Deserialize<ConfigDto.StaticConfig>(_config["staticConfig"]).reels;
			}
		}

		public int[][] GetFakeNoWinReels(string name)
		{
			// There is no fallback here: an unknown name yields null.
			if (_config.ContainsKey(name))
			{
				return JsonDeserializer.Deserialize<ConfigDto.StaticConfig>(_config[name]).noWinReels;
			}

			return null;
		}

		public T GetSlotFeatureConfig<T>() where T : class
		{
			// Returns null for any type not registered in the constructor.
			if (featureConfigs.ContainsKey(typeof(T)))
			{
				return (T)featureConfigs[typeof(T)];
			}
			return default(T);
		}
	}
}
