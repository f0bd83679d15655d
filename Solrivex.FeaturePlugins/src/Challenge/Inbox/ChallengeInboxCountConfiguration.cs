/*
 * Reports how many challenge reward items are in the inbox. It asks the challenge URL getter for
 * the reward resource URL. It answers one when that URL is non-empty and the resource loader says
 * a resource exists for it, and zero otherwise.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.Challenge.Inbox
{
    public class ChallengeInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;

        public ChallengeInboxCountConfiguration(ChallengeInboxRewardUrlGetter inboxRewardUrlGetter, 
            IInboxRewardResourceLoader inboxRewardResourceLoader)
        {
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
        }

        public int Count
        {
            get
            {
                // The count is only ever zero or one, because a single reward URL is checked.
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                if (string.IsNullOrEmpty(url) || !_inboxRewardResourceLoader.InboxRewardExistsByUrl(url))
                    return 0;
                return 1;
            }
        }
    }
}
