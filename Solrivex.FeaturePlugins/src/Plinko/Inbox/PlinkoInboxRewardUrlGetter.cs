/*
 * Derives the inbox reward resource URL from Plinko state. It returns null when the feature is
 * disabled, when no state has been loaded, or when the state has no reward compensation or an
 * empty inbox resource. Otherwise it returns that resource string unchanged.
 */
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.Plinko.Inbox
{
    public class PlinkoInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly IPlinkoService _featureManager;

        public PlinkoInboxRewardUrlGetter(IPlinkoService featureManager)
        {
            _featureManager = featureManager;
        }

        public string GetInboxRewardUrl()
        {
            if (!_featureManager.Enabled) 
                return null;

            var state = _featureManager.State;
            if (state == null)
                return null;

            var rewardCompensation = state.RewardCompensation?.InboxResource;
            if (string.IsNullOrEmpty(rewardCompensation))
                return null;

            return rewardCompensation;
        }
    }
}
