namespace Solrivex.FeaturePlugins.Galactic.Services
{
    /// <summary>
    /// Data for one gem award.
    /// </summary>
    public class GemReceivedArgs
    {
        public GemType GemType { get; set; }
        public int Amount { get; set; }
        public bool PiggyCollected { get; set; }
    }
}
