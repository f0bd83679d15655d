/*
 * Plain mutable data object pairing a whole-number Amount with a PiggyCollected flag.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.Services
{
    public class SnowflakesReceivedArgs
    {
        public int Amount { get; set; }
        public bool PiggyCollected { get; set; }
    }
}
