/*
 * Reports the inbox badge count for ChiliChase, which is either 0 or 1.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.ChiliChase.Inbox
{
    public class ChiliChaseInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;

        public ChiliChaseInboxCountConfiguration(ChiliChaseInboxRewardUrlGetter inboxRewardUrlGetter, IInboxRewardResourceLoader inboxRewardResourceLoader)
        {
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
        }

        public int Count
        {
            get
            {
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();

                // The count is 1 only when the getter returns a non-empty URL and the loader
                // reports a reward resource exists for it. A null URL, or a URL with no loaded
                // reward, gives 0.
                return string.IsNullOrEmpty(url) || !_inboxRewardResourceLoader.InboxRewardExistsByUrl(url) ? 0 : 1;
            }
        }
    }
}
