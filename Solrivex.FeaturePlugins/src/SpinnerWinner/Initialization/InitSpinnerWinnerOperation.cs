/*
 * Preloads Spinner Winner assets at startup, once the batch includes this command. It first awaits
 * a state refresh, because both loaders need that state. The feature resource then loads for any
 * campaign. The inbox reward resource loads only when the URL getter returns a reward URL.
 */
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features;
using System.Runtime.InteropServices.ComTypes;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.SpinnerWinner.Inbox;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;
using Solrivex.FeaturePlugins.SpinnerWinner.UI;
using Solrivex.Features.InboxReward;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Initialization
{
    public class InitSpinnerWinnerOperation : BatchOperationBase
    {
        private readonly ISpinnerWinnerService _spinnerWinnerService;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        /// <summary>
        /// Typed as the interface, but always filled with the Spinner Winner URL getter passed to
        /// the constructor.
        /// </summary>
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;
        private readonly SpinnerWinnerResourceLoader _spinnerWinnerResourceLoader;

        public InitSpinnerWinnerOperation(IOperationContext context,
                                          ISpinnerWinnerService spinnerWinnerService,
                                          IInboxRewardResourceLoader inboxRewardResourceLoader,
                                          SpinnerWinnerInboxRewardUrlGetter inboxRewardUrlGetter,
                                          SpinnerWinnerResourceLoader spinnerWinnerResourceLoader)
            : base(context)
        {
            _spinnerWinnerResourceLoader = spinnerWinnerResourceLoader;
            _spinnerWinnerService = spinnerWinnerService;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
        }

        protected override async Task InternalExecute()
        {
            // Waits for the first state before deciding whether the inbox reward resource needs
            // loading.
            await _spinnerWinnerService.Refresh();
            
            // State is null here when Refresh found no campaign, a disabled feature or no
            // authorization key. A network, server or parse error in Refresh is caught there and
            // leaves any earlier State in place.
            if (_spinnerWinnerService.State != null)
            {
                // The feature resource starts loading whether or not a reward is waiting, so it
                // runs before the URL check below.
                _spinnerWinnerResourceLoader.StartLoadingResource(_spinnerWinnerService.State);
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                // Nothing to preload while no reward is ready to claim.
                if (string.IsNullOrEmpty(url))
                    return;
                    
                // Uses the same URL the getter returned, so the preloaded resource matches the one
                // the inbox view will later use.
                _inboxRewardResourceLoader.StartLoadingResource(url);
            }
        }

        public override string BatchCommandName => "spinnerWinner.getState";

        /// <summary>
        /// Leaves this command out of the startup batch when the feature flag is off or the bundle
        /// is not ready.
        /// </summary>
        public override bool ShouldExecute()
        {
            return _spinnerWinnerService.Enabled;
        }
    }
}
