/*
 * Carries a chip type, an amount and a PiggyCollected flag, all settable.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.Services {
    public class ChipReceivedArgs {
        public ChipType ChipType { get; set; }
        public int Amount { get; set; }
        public bool PiggyCollected { get; set; }
    }
}
