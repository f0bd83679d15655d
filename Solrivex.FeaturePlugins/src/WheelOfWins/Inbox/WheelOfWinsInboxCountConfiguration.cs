/*
 * Reports an inbox count for this feature: 1 when a reward URL is available and the reward
 * resource for it exists, otherwise 0.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.WheelOfWins.Inbox
{
    public class WheelOfWinsInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly WheelOfWinsInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;

        public WheelOfWinsInboxCountConfiguration(WheelOfWinsInboxRewardUrlGetter inboxRewardUrlGetter, IInboxRewardResourceLoader inboxRewardResourceLoader)
        {
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
        }

        public int Count
        {
            get
            {
                var inboxRewardUrl = _inboxRewardUrlGetter.GetInboxRewardUrl();
                // The URL getter already returns null when the feature is off or there is no
                // state, so those cases give 0 before any resource lookup. A URL whose resource is
                // not yet present also gives 0.
                if (string.IsNullOrEmpty(inboxRewardUrl) || !_inboxRewardResourceLoader.InboxRewardExistsByUrl(inboxRewardUrl)) return 0;
                return 1;
            }
        }
    }
}
