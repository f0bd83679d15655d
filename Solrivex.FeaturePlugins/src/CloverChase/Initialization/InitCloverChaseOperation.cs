/*
 * Initializes the Clover Chase service and, when it has state and a reward URL, starts loading
 * that inbox reward resource.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.CloverChase.Inbox;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.CloverChase.Initialization
{
    public class InitCloverChaseOperation : AsyncOperationBase
    {
        readonly ICloverChaseService _featureManager;
        readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;

        public InitCloverChaseOperation(IOperationContext context
            , ICloverChaseService featureManager
            , IInboxRewardResourceLoader inboxRewardResourceLoader
            , CloverChaseInboxRewardUrlGetter inboxRewardUrlGetter)
            : base(context)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
        }

        protected async override Task InternalExecute()
        {
            // Initialization must finish first, because State and the URL getter's checks read
            // values it sets; ConfigureAwait(false) lets the remaining steps continue without the
            // captured context.
            await _featureManager.Initialize().ConfigureAwait(false);

            if (_featureManager.State != null)
            {
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                
                // No URL, for example because the feature is disabled or has ended, means nothing
                // is loaded.
                if(string.IsNullOrEmpty(url)) return;

                _inboxRewardResourceLoader.StartLoadingResource(url);
            }
        }
    }
}
