using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.Words.Services;

namespace Solrivex.FeaturePlugins.Words.Inbox
{
    public class WordsInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly IWordsManager _featureManager;

        public WordsInboxRewardUrlGetter(IWordsManager featureManager)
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

            var state = _featureManager.State;
            var url = state?.RewardCompensation?.InboxResource;
            return string.IsNullOrEmpty(url) ? null : url;
        }
    }
}
