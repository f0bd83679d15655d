namespace Solrivex.FeaturePlugins.Pirates.Services
{
    /// <summary>
    /// Cannonballs won in one spin, and what the spin put into the piggy bank.
    /// </summary>
    public class CannonballsReceivedArgs
    {
        public int Cannonballs { get; set; }
        public bool PiggyCollected { get; set; }
        public double PiggyAmount { get; set; }
    }
}
