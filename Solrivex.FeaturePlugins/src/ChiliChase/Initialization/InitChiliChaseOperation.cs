/*
 * Batch operation that initializes ChiliChase and starts loading its resources. It runs only when
 * the service is enabled. It awaits service initialization, then reads the state. If state exists,
 * it starts loading the feature resources, and then the inbox reward resource when a reward URL
 * exists. Loads are started here without being awaited.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.ChiliChase.UI;
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.ChiliChase.Inbox;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.ChiliChase.Initialization
{
    public class InitChiliChaseOperation : BatchOperationBase
    {
        private readonly IChiliChaseService _chiliChaseService;
        private readonly ChiliChaseResourceLoader _chiliChaseResourceLoader;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;

        public InitChiliChaseOperation(IOperationContext context, IChiliChaseService chiliChaseService,
            ChiliChaseResourceLoader chiliChaseResourceLoader, IInboxRewardResourceLoader inboxRewardResourceLoader,
                        ChiliChaseInboxRewardUrlGetter inboxRewardUrlGetter)
            : base(context)
        {
            _chiliChaseService = chiliChaseService;
            _chiliChaseResourceLoader = chiliChaseResourceLoader;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
        }

        protected override async Task InternalExecute()
        {
            // ConfigureAwait(false) means the code after this await may run off the calling
            // context.
            await _chiliChaseService.Initialize().ConfigureAwait(false);
            var state = _chiliChaseService.State;

            if (state != null)
            {
                // Feature resources start loading even when no inbox reward exists.
                _chiliChaseResourceLoader.StartLoadingResource(state);

                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                // This early return skips only the inbox resource load; the feature resource load
                // has already started.
                if (string.IsNullOrEmpty(url))
                    return;

                _inboxRewardResourceLoader.StartLoadingResource(url);
            }
        }

        public override string BatchCommandName => "challengeCampaign.getChallengeCampaignConfigAndState";
        public override bool ShouldExecute()
        {
            // The operation is skipped entirely when the service reports the feature disabled.
            return _chiliChaseService.Enabled;
        }
    }
}
