/*
 * Gives the piggy bank inbox badge count. It is 0 when the piggy manager is disabled or there is
 * no headline piggy bank info, and 1 otherwise.
 */
using Solrivex.Features.FeatureSystem;
namespace Solrivex.FeaturePlugins.XmasMagic.Piggy.Inbox
{
    internal class XmasMagicPiggyInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IXmasMagicPiggyManager _piggyManager;
        
        public int Count
        {
            get
            {
                if (!_piggyManager.Enabled)
                    return 0;

                // The null-conditional also gives null when the feature state itself is missing.
                var state = _piggyManager.XmasMagicManager.State?.HeadlinePiggyBankInfo;

                return state == null ? 0 : 1;
            }
        }

        public XmasMagicPiggyInboxCountConfiguration(IXmasMagicPiggyManager piggyManager)
        {
            _piggyManager = piggyManager;
        }
    }
}
