/*
 * Gives the inbox the reward card's resource address, read fresh from the feature manager's held
 * state on each call; the view configuration hands this getter to its base class.
 */
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.Inbox
{
    public class SnakesAndLaddersInboxRewardUrlGetter : IInboxRewardUrlGetter
    {
        private readonly ISnakesAndLaddersManager _featureManager;

        public SnakesAndLaddersInboxRewardUrlGetter(ISnakesAndLaddersManager featureManager)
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
            // An empty string is turned into null, so callers need to test only for null.
            return string.IsNullOrEmpty(url) ? null : url;
        }
    }
}
