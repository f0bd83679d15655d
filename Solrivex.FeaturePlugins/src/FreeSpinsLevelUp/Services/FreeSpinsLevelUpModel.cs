namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services
{
    /// <summary>
    /// The current goal as the UI shows it: free spins on MachineId once the player reaches
    /// NextLevel, won again every LevelDelta levels.
    /// </summary>
    public class FreeSpinsLevelUpModel
    {
        public string MachineId { get; set; }
        public double FreeSpinsCount { get; set; }
        public int NextLevel { get; set; }
        public int LevelDelta { get; set; }
    }
}
