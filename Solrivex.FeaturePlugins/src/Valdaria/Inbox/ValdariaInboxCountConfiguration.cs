/*
 * Reports how many Valdaria rewards the inbox holds. The URL getter supplies the reward resource
 * URL and the loader checks whether that resource exists, so the count is 1 only when both succeed
 * and 0 otherwise.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.Valdaria.Inbox
{
    /// <summary>
    /// The inbox shows at most one Valdaria reward, and only once its resource has been loaded.
    /// </summary>
    public class ValdariaInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly ValdariaInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;

        public ValdariaInboxCountConfiguration(ValdariaInboxRewardUrlGetter inboxRewardUrlGetter, IInboxRewardResourceLoader inboxRewardResourceLoader)
        {
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
        }

        public int Count
        {
            get
            {
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                // A null URL from a disabled feature, missing state or missing inbox resource
                // gives 0 without asking the loader.
                if (string.IsNullOrEmpty(url) || !_inboxRewardResourceLoader.InboxRewardExistsByUrl(url))
                    return 0;
                return 1;
            }
        }
    }
}
