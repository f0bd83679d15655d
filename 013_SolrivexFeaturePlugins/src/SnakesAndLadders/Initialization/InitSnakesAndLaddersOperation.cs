using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.SnakesAndLadders.Inbox;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.Initialization
{
    /// <summary>
    /// Startup and refresh step: loads the state, then starts loading the inbox reward resource
    /// when there is one.
    /// </summary>
    public class InitSnakesAndLaddersOperation : BatchOperationBase
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly SnakesAndLaddersInboxRewardUrlGetter _inboxRewardUrlGetter;

        public InitSnakesAndLaddersOperation(IOperationContext context, ISnakesAndLaddersManager featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader, SnakesAndLaddersInboxRewardUrlGetter inboxRewardUrlGetter)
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

        public override string BatchCommandName => "snakesAndLadders.getCurrentState";

        /// <summary>
        /// Runs on the feature flag alone; the bundle check inside Enabled is left to Refresh.
        /// </summary>
        public override bool ShouldExecute() => _featureManager.FeatureCheckerEnabled;
    }
}
