/*
 * Batch initialization step for the high-roller wheel. It runs only when the manager reports the
 * feature enabled and refreshes the manager's state. It then starts loading the inbox reward image
 * if the refreshed state provides a URL.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Initialization
{
    using System.Threading.Tasks;
    using Common.Operations;
    using Common.Services;
    using Solrivex.Features.InboxReward;
    using Inbox;
    using Services;

    public class InitWheelOfWinsHrrOperation : BatchOperationBase
    {
        private readonly IWheelOfWinsHrrManager _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly WheelOfWinsHrrInboxRewardUrlGetter _inboxRewardUrlGetter;

        public InitWheelOfWinsHrrOperation(IOperationContext context, IWheelOfWinsHrrManager headlineManager,
                                           IInboxRewardResourceLoader inboxRewardResourceLoader,
                                           WheelOfWinsHrrInboxRewardUrlGetter inboxRewardUrlGetter)
            : base(context)
        {
            _featureManager = headlineManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
        }

        protected override async Task InternalExecute()
        {
            // The refresh must finish first, because the URL getter reads the manager's current
            // state.
            await _featureManager.Refresh().ConfigureAwait(false);

            if (_featureManager.State != null)
            {
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                if (string.IsNullOrEmpty(url))
                {
                    // No reward URL means there is nothing to preload.
                    return;
                }

                _inboxRewardResourceLoader.StartLoadingResource(url);
            }
        }


        /// <summary>
        /// Command name under which this step runs in the batch.
        /// </summary>
        public override string BatchCommandName => "wheelOfEpicSpins.getCurrentState";

        public override bool ShouldExecute()
        {
            // Gated by FeatureEnabled, a separate member from the Enabled flag that the URL getter
            // checks.
            return _featureManager.FeatureEnabled;
        }
    }
}
