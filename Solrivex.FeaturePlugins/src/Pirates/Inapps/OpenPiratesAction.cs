/*
 * Handles an "open pirates" in-app message. It records the click first and opens the pirates popup
 * only while the feature is enabled, has state and has time left.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Common.Analytics;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.FeaturePlugins.Pirates.ClientEvents;
using Solrivex.FeaturePlugins.Pirates.UI;

namespace Solrivex.FeaturePlugins.Pirates.Inapps
{
    public class OpenPiratesAction : InAppHandlerAction
    {
        private readonly IPiratesManager _headlineManager;
        private readonly IPiratesClientEvents _featureClientEvents;

        public OpenPiratesAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription,
            IAnalyticsService analytics,
            IPiratesManager headlineManager,
            IPiratesClientEvents featureClientEvents) : base(inapp, parentActionDescription, analytics)
        {
            _headlineManager = headlineManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // Tracked before the check, so a click counts even when no popup opens.
            _featureClientEvents.InappClicked();
            // Same three conditions as OpenPiratesActionConfiguration.NeedShowInCampaign. The time
            // must be strictly positive, so exactly zero remaining does not open the popup.
            if (_headlineManager.Enabled
                && _headlineManager.State != null
                && _headlineManager.TimeToEnd.TotalMilliseconds > 0)
            {
                return environment.Context.StartOperation<PiratesPopupOperation>();
            }

            // When nothing opens, the action still completes with a finished task.
            return Task.FromResult(true);
        }
    }
}
