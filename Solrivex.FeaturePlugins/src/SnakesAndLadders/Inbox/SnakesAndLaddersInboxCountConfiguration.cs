/*
 * Gives an inbox count of 0 or 1 for snakes and ladders. The count is 1 only when the getter
 * returns a non-empty reward url and the loader reports a resource for that url.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.Inbox
{
    /// <summary>
    /// The inbox shows at most one snakes and ladders reward, and only once its resource has been loaded.
    /// </summary>
    public class SnakesAndLaddersInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly SnakesAndLaddersInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;

        public SnakesAndLaddersInboxCountConfiguration(SnakesAndLaddersInboxRewardUrlGetter inboxRewardUrlGetter, IInboxRewardResourceLoader inboxRewardResourceLoader)
        {
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
        }

        public int Count
        {
            get
            {
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                // An empty or null url returns 0 before the loader is asked about it.
                if (string.IsNullOrEmpty(url) || !_inboxRewardResourceLoader.InboxRewardExistsByUrl(url))
                    return 0;
                return 1;
            }
        }
    }
}
