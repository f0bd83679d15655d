/*
 * Gives the feature's inbox badge count: 1 when the feature is enabled and the state holds a
 * positive daily free chips amount, otherwise 0, including when the state is null.
 */
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.CandylandMagic.Inbox
{
    public class CandylandMagicInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly ICandylandMagicManager _featureManager;

        public CandylandMagicInboxCountConfiguration(ICandylandMagicManager featureManager)
        {
            _featureManager = featureManager;
        }

        public int Count
        {
            get
            {
                if (!_featureManager.Enabled) return 0;

                var state = _featureManager.State;
                if (state?.DailyFreeChips != null && state.DailyFreeChips > 0) return 1;

                return 0;

            }
        }
    }
}
