using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.Valdaria.Services;

namespace Solrivex.FeaturePlugins.Valdaria.Inbox
{
    public class ValdariaInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly IValdariaManager _featureManager;

        public ValdariaInboxRewardUrlGetter(IValdariaManager featureManager)
        {
            _featureManager = featureManager;
        }

        /// <summary>
        /// Null when the feature is disabled, has no state or no inbox resource.
        /// </summary>
        public string GetInboxRewardUrl()
        {
            if (!_featureManager.Enabled)
                return null;

            var url = _featureManager.State?.RewardCompensation?.InboxResource;
            return string.IsNullOrEmpty(url) ? null : url;
        }
    }
}
