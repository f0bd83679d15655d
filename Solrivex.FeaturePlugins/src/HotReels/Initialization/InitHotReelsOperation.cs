/*
 * Initialises Hot Reels as an asynchronous operation. It refreshes the manager's campaign state,
 * then, if state exists, starts loading the scene resources and, when the URL getter yields one,
 * the inbox reward resource. Refresh has to finish first because both the state check and the
 * inbox URL are read from what it stored.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.HotReels.Inbox;
using Solrivex.FeaturePlugins.HotReels.Services;
using Solrivex.FeaturePlugins.HotReels.UI;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.HotReels.Initialization
{
    public class InitHotReelsOperation : AsyncOperationBase
    {
        private readonly IHotReelsManager _featureManager;
        private readonly HotReelsResourceLoader _hotReelsResourceLoader;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;

        public InitHotReelsOperation(IOperationContext context, IHotReelsManager headlineManager,
            HotReelsResourceLoader hotReelsResourceLoader,
            IInboxRewardResourceLoader inboxRewardResourceLoader,
            HotReelsInboxRewardUrlGetter inboxRewardUrlGetter) :
            base(context)
        {
            _featureManager = headlineManager;
            _hotReelsResourceLoader = hotReelsResourceLoader;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
        }

        protected override async Task InternalExecute()
        {
            // Refresh makes no request when the feature is disabled or no authorization key
            // exists, which leaves State null and skips all loading below.
            await _featureManager.Refresh();
            if (_featureManager.State != null)
            {
                _hotReelsResourceLoader.StartLoadingResource(_featureManager.State);

                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                // A missing inbox URL only skips the inbox resource; scene loading has already
                // started above.
                if (string.IsNullOrEmpty(url))
                    return;
                _inboxRewardResourceLoader.StartLoadingResource(url);
            }
        }
    }
}
