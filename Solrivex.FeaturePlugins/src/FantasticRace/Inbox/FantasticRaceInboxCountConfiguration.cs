/*
 * Counts the race's inbox entries: zero while the feature manager is disabled, otherwise one or
 * zero depending on the daily free chips in its state.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.FantasticRace.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.Inbox
{
    public class FantasticRaceInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IFantasticRaceManager _featureManager;

        public FantasticRaceInboxCountConfiguration(IFantasticRaceManager featureManager)
        {
            _featureManager = featureManager;
        }

        public int Count
        {
            get
            {
                if(!_featureManager.Enabled) return 0;
                var state = _featureManager.State;
                // A null state, null chips or any value of zero or below give zero; any positive
                // amount, such as 5, still counts as a single entry.
                if (state != null && state.DailyFreeChips != null && state.DailyFreeChips > 0) return 1;
                return 0;
            }
        }
    }
}
