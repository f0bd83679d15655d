/*
 * Reports the inbox badge count for the gold adventure reward: 1 when the URL getter yields a
 * non-empty URL whose resource the loader reports as existing, otherwise 0. The value is
 * recomputed on every read, with no caching.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Inbox
{
    public class GoldAdventureGameInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;

        /// <summary>
        /// Takes the concrete getter type, so the count always uses the gold adventure URL logic
        /// rather than another IInboxRewardUrlGetter implementation.
        /// </summary>
        public GoldAdventureGameInboxCountConfiguration(GoldAdventureGameInboxRewardUrlGetter inboxRewardUrlGetter, IInboxRewardResourceLoader inboxRewardResourceLoader)
        {
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
        }

        public int Count
        {
            get
            {
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                // A URL whose resource the loader does not report yet counts as 0.
                if (string.IsNullOrEmpty(url) || !_inboxRewardResourceLoader.InboxRewardExistsByUrl(url))
                    return 0;

                return 1;
            }
        }
    }
}
