/*
 * Refreshes the feature manager's state, then starts the feature's own resource load and the inbox
 * reward resource load. Only the refresh is awaited; both loads are started and left to run, so
 * this operation can finish before they complete. The two load steps are independent, and a
 * missing state or URL skips only its own step.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.SnakesAndLadders.Inbox;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Solrivex.FeaturePlugins.SnakesAndLadders.UI;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.Initialization
{
    /// <summary>
    /// Startup and refresh step: loads the state, then starts loading the lobby banner's and the
    /// inbox reward's resources when there are any.
    /// </summary>
    public class InitSnakesAndLaddersOperation : BatchOperationBase
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly SnakesAndLaddersInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly SnakesAndLaddersResourceLoader _featureResourceLoader;

        public InitSnakesAndLaddersOperation(IOperationContext context, ISnakesAndLaddersManager featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader, SnakesAndLaddersInboxRewardUrlGetter inboxRewardUrlGetter,
            SnakesAndLaddersResourceLoader featureResourceLoader)
            : base(context)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
            _featureResourceLoader = featureResourceLoader;
        }

        protected override async Task InternalExecute()
        {
            // In SnakesAndLaddersManager, Refresh swallows network, server and parse errors. It
            // also clears State when the feature is disabled, so State may be null here.
            await _featureManager.Refresh().ConfigureAwait(false);
            // State is null when no state was ever loaded or the feature is disabled, and then the
            // feature's resources are not requested.
            if (_featureManager.State != null)
                _featureResourceLoader.StartLoadingResource(_featureManager.State);

            var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
            // This check does not depend on State, so the inbox resource can start loading even
            // without a board state.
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
