/*
 * Plain data holder for a received envelope: its type, amount and piggy-collected flag.
 */
namespace Solrivex.FeaturePlugins.FantasticRace.Services
{
    public class EnvelopeReceivedArgs
    {
        public EnvelopeType EnvelopeType { get; set; }
        public int Amount { get; set; }
        public bool PiggyCollected { get; set; }
    }
}
