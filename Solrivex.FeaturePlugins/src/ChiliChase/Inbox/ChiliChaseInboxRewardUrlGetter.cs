/*
 * Supplies the ChiliChase inbox reward resource URL from the service state's reward compensation.
 * It returns null when the feature is disabled, there is no state or compensation, or the URL is
 * empty.
 */
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.ChiliChase.Inbox
{
    public class ChiliChaseInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly IChiliChaseService _featureManager;

        public ChiliChaseInboxRewardUrlGetter(IChiliChaseService featureManager)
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

            var url = state.RewardCompensation?.InboxResource;

            // An empty string becomes null, so callers only ever see null or a non-empty URL.
            if (string.IsNullOrEmpty(url))
                return null;

            return url;
        }
    }
}
