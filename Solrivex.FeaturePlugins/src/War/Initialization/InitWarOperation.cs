using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.War.Inbox;
using Solrivex.FeaturePlugins.War.Services;

namespace Solrivex.FeaturePlugins.War.Initialization
{
    /// <summary>
    /// Startup and refresh step: loads the state, then starts loading the inbox reward resource
    /// when there is one.
    /// </summary>
    public class InitWarOperation : BatchOperationBase
    {
        private readonly IWarManager _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly WarInboxRewardUrlGetter _inboxRewardUrlGetter;

        public InitWarOperation(IOperationContext context, IWarManager featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader, WarInboxRewardUrlGetter inboxRewardUrlGetter)
            : base(context)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
        }

        protected override async Task InternalExecute()
        {
            await _featureManager.Refresh().ConfigureAwait(false);

            var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
            if (!string.IsNullOrEmpty(url))
            {
                _inboxRewardResourceLoader.StartLoadingResource(url);
            }
        }

        public override string BatchCommandName => "war.getCurrentState";

        /// <summary>
        /// Runs on the feature flag alone; the bundle check inside Enabled is left to Refresh.
        /// </summary>
        public override bool ShouldExecute() => _featureManager.FeatureCheckerEnabled;
    }
}
