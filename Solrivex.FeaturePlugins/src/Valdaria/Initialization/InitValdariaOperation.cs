using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.Valdaria.Inbox;
using Solrivex.FeaturePlugins.Valdaria.Services;

namespace Solrivex.FeaturePlugins.Valdaria.Initialization
{
    /// <summary>
    /// Startup and refresh step: loads the bingo state, then starts loading the inbox reward
    /// resource when there is one.
    /// </summary>
    public class InitValdariaOperation : BatchOperationBase
    {
        private readonly IValdariaManager _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly ValdariaInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly IClientProperties _clientProperties;

        public InitValdariaOperation(IOperationContext context, IValdariaManager featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader, ValdariaInboxRewardUrlGetter inboxRewardUrlGetter,
            IClientProperties clientProperties)
            : base(context)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _clientProperties = clientProperties;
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

        public override string BatchCommandName => "valdaRia.getChallengeCampaignState";

        /// <summary>
        /// Runs on the feature flag alone; the bundle check inside Enabled is left to Refresh.
        /// </summary>
        public override bool ShouldExecute() => _clientProperties.Get(ValdariaConstants.ClientProperties.Enabled, false);
    }
}
