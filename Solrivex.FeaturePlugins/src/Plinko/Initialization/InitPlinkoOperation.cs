/*
 * Initializes Plinko as a batched operation. Once ShouldExecute confirms the feature flag,
 * InternalExecute refreshes the service state. It then starts background loading of the Plinko
 * resource and of any inbox reward resource that the state names. Its batch command name is
 * plinko.getCurrentState.
 */
using System.Threading.Tasks;

using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Plinko.Inbox;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.FeaturePlugins.Plinko.UI;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.Plinko.Initialization
{
    public class InitPlinkoOperation : BatchOperationBase
    {
        private readonly IPlinkoService _plinkoService;
        private readonly PlinkoResourceLoader _plinkoResourceLoader;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;

        public InitPlinkoOperation(IOperationContext context, IPlinkoService plinkoService, PlinkoResourceLoader plinkoResourceLoader, IInboxRewardResourceLoader inboxRewardResourceLoader, PlinkoInboxRewardUrlGetter inboxRewardUrlGetter)
            : base(context)
        {
            _plinkoService = plinkoService;
            _plinkoResourceLoader = plinkoResourceLoader;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
        }

        protected override async Task InternalExecute()
        {
            // Refresh must finish first, because both checks below read State, which Refresh
            // either sets or clears.
            await _plinkoService.Refresh().ConfigureAwait(false);
            // Enabled also passes when the bundle is not ready yet but should be downloaded. The
            // state must also carry a ResourceUrl before it is handed to the loader.
            if (_plinkoService.Enabled && _plinkoService.State?.ResourceUrl != null)
            {
                _plinkoResourceLoader.StartLoadingResource(_plinkoService.State);
            }

            // Only state presence is checked here; the URL getter itself returns null when the
            // feature is disabled or the state has no inbox resource, and an empty result ends the
            // operation.
            if (_plinkoService.State != null)
            {
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                if (string.IsNullOrEmpty(url))
                    return;

                _inboxRewardResourceLoader.StartLoadingResource(url);
            }
        }

        public override string BatchCommandName => "plinko.getCurrentState";

        public override bool ShouldExecute()
        {
            // Gates on the raw feature flag rather than Enabled, so the operation runs even
            // without a usable bundle, and Refresh then clears any state.
            return _plinkoService.FeatureEnabled;
        }
    }
}
