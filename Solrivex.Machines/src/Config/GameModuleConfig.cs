/*
 * Runtime configuration for a module section. The constructor builds the same static,
 * anticipation, spin and icon-value wrappers as GameConfig from a ModuleConfig, and every spin
 * wrapper uses the module's own static frame rate. Named spin configs, fake reels and feature
 * configs are not supported, and their lookups return null for any argument.
 */
using Solrivex.Machines.Slots.Config.ConfigDto;
using Pulse;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.Config
{
	public class GameModuleConfig : IGameConfig
	{
		public IStaticConfig StaticConfig { get; private set; }
		public IAnticipationConfig AnticipationConfig { get; set; }
		public ISpinConfig RegularSpinConfig { get; set; }
		public ISpinConfig FreeSpinConfig { get; set; }
		public ISpinConfig ReSpinConfig { get; set; }
		public ISpinConfig GiftSpinConfig { get; set; }
		/// <summary>
		/// Always null, so callers must handle a missing named config.
		/// </summary>
		public ISpinConfig GetNamedConfig(string name) { return null; }
		public IIconWithValuesConfig IconWithValuesConfig { get; set; }
		public int[][] GetFakeConfig(string name) { return null; }
		public int[][] GetFakeNoWinReels(string name) { return null; }
		public T GetSlotFeatureConfig<T>() where T : class
		{
			return null;
		}

		public GameModuleConfig(ServiceContainer container, ConfigDto.ModuleConfig config, int heightResolution)
		{
			// staticConfig is required, since its frame rate is read for each wrapper below; the
			// order of these assignments does not matter because each wrapper only stores its
			// references.
			StaticConfig = new StaticConfig(config.staticConfig);
			AnticipationConfig = new AnticipationConfig(container, config.anticipationParameters, config.staticConfig.spinFramerate, heightResolution);
			RegularSpinConfig = new SpinConfig(container, config.regularSpin, config.staticConfig.spinFramerate, heightResolution);
			FreeSpinConfig = new SpinConfig(container, config.freeSpin, config.staticConfig.spinFramerate, heightResolution);
			GiftSpinConfig = new SpinConfig(container, config.giftSpin, config.staticConfig.spinFramerate, heightResolution);
			ReSpinConfig = new SpinConfig(container, config.reSpin, config.staticConfig.spinFramerate, heightResolution);
			IconWithValuesConfig = new IconWithValuesConfig(container, config.IconWithValuesParameters);
		}
	}
}
