/*
 * Reports how many Clover Chase inbox rewards there are, which is either 0 or 1.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.CloverChase.Inbox
{
    public class CloverChaseInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;

        public CloverChaseInboxCountConfiguration(CloverChaseInboxRewardUrlGetter inboxRewardUrlGetter,
            IInboxRewardResourceLoader inboxRewardResourceLoader)
        {
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
        }

        public int Count
        {
            get
            {
                // Returns 0 when the URL getter gives null or empty, or when the loader reports no
                // reward for that URL, so a known URL whose reward is absent still counts 0.
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();

                if (string.IsNullOrEmpty(url) || !_inboxRewardResourceLoader.InboxRewardExistsByUrl(url)) return 0;

                return 1;
            }
        }
    }
}
