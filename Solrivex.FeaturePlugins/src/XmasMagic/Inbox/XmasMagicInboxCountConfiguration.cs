/*
 * Gives the inbox badge count for the daily gift. It is 1 when the manager is enabled and its
 * state holds daily free chips above zero, and 0 otherwise.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.XmasMagic.Services;

namespace Solrivex.FeaturePlugins.XmasMagic.Inbox
{
    public class XmasMagicInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IXmasMagicManager _featureManager;

        public XmasMagicInboxCountConfiguration(IXmasMagicManager featureManager)
        {
            _featureManager = featureManager;
        }

        public int Count
        {
            get
            {
                if (!_featureManager.Enabled)
                    return 0;

                var state = _featureManager.State;

                // A null DailyFreeChips counts as nothing to collect.
                if (state != null && state.DailyFreeChips.HasValue && state.DailyFreeChips > 0)
                    return 1;

                return 0;
            }
        }
    }
}
