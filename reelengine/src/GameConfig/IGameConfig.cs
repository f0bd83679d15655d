/*
 * Root game configuration: a static config, anticipation settings, and spin configs for regular,
 * free, respin and gift spins. It also offers named config lookups, fake reel grids and typed
 * feature configs.
 */
namespace ReelEngine.GameConfig
{
    public interface IGameConfig
    {
        IStaticConfig StaticConfig { get; }
        IAnticipationConfig AnticipationConfig { get; set; }
        ISpinConfig RegularSpinConfig { get; set; }
        ISpinConfig FreeSpinConfig { get; set; }
        ISpinConfig ReSpinConfig { get; set; }
        ISpinConfig GiftSpinConfig { get; set; }
        ISpinConfig GetNamedConfig(string name);
        IIconWithValuesConfig IconWithValuesConfig { get; set; }
        int[][] GetFakeConfig(string name);
        int[][] GetFakeNoWinReels(string name);
        T GetSlotFeatureConfig<T>() where T : class;
    }
}
