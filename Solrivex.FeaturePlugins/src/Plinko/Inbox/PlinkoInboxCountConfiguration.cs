/*
 * Reports whether a Plinko inbox reward is waiting, as a count of zero or one. It asks the Plinko
 * URL getter for the reward resource URL. It counts one only when that URL is non-empty and the
 * inbox reward loader confirms that a resource exists for it.
 */
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.Plinko.Inbox
{
    public class PlinkoInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;

        /// <summary>
        /// Takes the concrete Plinko getter rather than the general interface, so the URL always
        /// comes from Plinko state.
        /// </summary>
        public PlinkoInboxCountConfiguration(PlinkoInboxRewardUrlGetter inboxRewardUrlGetter, IInboxRewardResourceLoader inboxRewardResourceLoader)
        {
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
        }

        public int Count
        {
            get
            {
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                if (string.IsNullOrEmpty(url) || !_inboxRewardResourceLoader.InboxRewardExistsByUrl(url))
                    return 0;

                return 1;
            }
        }
    }
}
