/*
 * An in-app message handler that, when run, starts FishingOpenOperation in the execution
 * environment's context. It does this only while the fishing service reports itself enabled.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.FeaturePlugins.Fishing.Operations;
using Solrivex.FeaturePlugins.Fishing.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Fishing.InApps
{
    public class OpenFishingInAppAction : InAppHandlerAction
    {
        private readonly IFishingService _fishingService;

        public OpenFishingInAppAction(InAppMessageDTO inapp,
                           FlowActionDescription parentActionDescription,
                           IAnalyticsService analytics,
                           IFishingService fishingService) : base(inapp, parentActionDescription, analytics)
        {
            _fishingService = fishingService;
        }

        /// <summary>
        /// When the feature is disabled, the method returns a completed task and starts nothing.
        /// ConfigureAwait(false) lets the rest of the method run without returning to the captured
        /// context.
        /// </summary>
        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            if (!_fishingService.Enabled)
            {
                return;
            }

            await environment.Context.StartOperation<FishingOpenOperation>().ConfigureAwait(false);
        }
    }
}
