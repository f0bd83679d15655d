/*
 * Reports the feature's inbox count as 0 or 1. The count is 1 only when the URL getter yields a
 * non-empty URL and the resource loader confirms a reward exists at that URL.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxReward;
using JetBrains.Annotations;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Inbox
{
    public class SpinnerWinnerInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;

        /// <summary>
        /// Takes the concrete SpinnerWinnerInboxRewardUrlGetter, so the feature's own URL rules
        /// apply, and stores it under the interface.
        /// </summary>
        public SpinnerWinnerInboxCountConfiguration([NotNull]SpinnerWinnerInboxRewardUrlGetter inboxRewardUrlGetter,
                                                    [NotNull]IInboxRewardResourceLoader inboxRewardResourceLoader)
        {
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
        }

        public int Count
        {
            get
            {
                // Recomputed on every read; nothing is cached.
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                if (string.IsNullOrEmpty(url) || !_inboxRewardResourceLoader.InboxRewardExistsByUrl(url))
                    return 0;
                return 1;
            }
        }
    }
}
