/*
 * A batch startup operation that runs only while the feature is enabled. It first refreshes the
 * manager's state from the server. When a state exists, it starts preloading that state's feature
 * resources and, if the state gives an inbox reward URL, the inbox reward resource.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.WheelOfWins.Inbox;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.FeaturePlugins.WheelOfWins.UI;
using Solrivex.Features.InboxReward;

namespace Solrivex.FeaturePlugins.WheelOfWins.Initialization
{
    public class InitWheelOfWinsOperation : BatchOperationBase
    {
        private readonly IWheelOfWinsManager _featureManager;
        private readonly WheelOfWinsResourceLoader _featureResourceLoader;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly WheelOfWinsInboxRewardUrlGetter _inboxRewardUrlGetter;

        public InitWheelOfWinsOperation(IOperationContext context,
            IWheelOfWinsManager headlineManager,
            WheelOfWinsResourceLoader featureResourceLoader,
            IInboxRewardResourceLoader inboxRewardResourceLoader,
            WheelOfWinsInboxRewardUrlGetter inboxRewardUrlGetter)
            : base(context)
        {
            _featureManager = headlineManager;
            _featureResourceLoader = featureResourceLoader;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
        }

        /// <summary>
        /// The command name under which this operation takes part in the batch.
        /// </summary>
        public override string BatchCommandName => "wheelOfWins.getCurrentState";

        protected override async Task InternalExecute()
        {
            // This must finish first, because both resource loads read the State that Refresh
            // sets. Refresh may also clear State, which leaves nothing to load.
            await _featureManager.Refresh();
            if (_featureManager.State != null)
            {
                _featureResourceLoader.StartLoadingResource(_featureManager.State);
                // An empty URL skips only the inbox resource, since the feature resource load has
                // already been started above.
                string url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                if (string.IsNullOrEmpty(url))
                    return;
                _inboxRewardResourceLoader.StartLoadingResource(url);
            }
        }

        public override bool ShouldExecute()
        {
            // The gate checked before running. Refresh checks Enabled again on its own.
            return _featureManager.Enabled;
        }
    }
}
