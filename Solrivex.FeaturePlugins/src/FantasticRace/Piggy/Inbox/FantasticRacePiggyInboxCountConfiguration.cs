/*
 * Reports one inbox entry for the race piggy bank when its manager is enabled and holds piggy bank
 * info, and zero otherwise.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox
{
    internal class FantasticRacePiggyInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IFantasticRacePiggyManager _piggyManager;

        public FantasticRacePiggyInboxCountConfiguration(IFantasticRacePiggyManager piggyManager)
        {
            _piggyManager = piggyManager;
        }

        public int Count
        {
            get
            {
                // A disabled manager gives zero without reading PiggyBankInfo.
                if(!_piggyManager.Enabled) return 0;
                else return _piggyManager.PiggyBankInfo != null ? 1 : 0;
            }
        }
    }
}
