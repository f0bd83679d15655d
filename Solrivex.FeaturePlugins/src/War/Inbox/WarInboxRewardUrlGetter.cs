/*
 * Turns the war manager's current state into the URL of the inbox reward resource that the count
 * and view configurations look up.
 */
using System.Linq;
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.War.Services;

namespace Solrivex.FeaturePlugins.War.Inbox
{
    public class WarInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly IWarManager _featureManager;

        public WarInboxRewardUrlGetter(IWarManager featureManager)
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
            // Takes the first compensation with a non-empty InboxResource and skips null entries;
            // later compensations are ignored even when several qualify.
            var url = state?.RewardCompensations?.FirstOrDefault(c => !string.IsNullOrEmpty(c?.InboxResource))?.InboxResource;
            return string.IsNullOrEmpty(url) ? null : url;
        }
    }
}
