/*
 * Counts Hot Reels inbox rewards as 1 when the URL getter yields a URL and a reward resource
 * exists for that URL, and as 0 otherwise.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.HotReels.Inbox
{
    public class HotReelsInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;

        /// <summary>
        /// The parameter is typed as the concrete HotReelsInboxRewardUrlGetter, so a container
        /// resolves that class specifically for this count.
        /// </summary>
        public HotReelsInboxCountConfiguration(HotReelsInboxRewardUrlGetter inboxRewardUrlGetter,
            IInboxRewardResourceLoader inboxRewardResourceLoader)
        {
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
        }

        public int Count
        {
            get
            {
                var inboxUrl = _inboxRewardUrlGetter.GetInboxRewardUrl();

                if(string.IsNullOrEmpty(inboxUrl) || !_inboxRewardResourceLoader.InboxRewardExistsByUrl(inboxUrl))
                    return 0;

                return 1;
            }
        }
    }
}
