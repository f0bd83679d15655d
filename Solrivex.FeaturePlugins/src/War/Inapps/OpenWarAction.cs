/*
 * Handles a tap on a war in-app message: it reports the click, then opens the war popup only while
 * the war feature is enabled, has state and has time left, and otherwise completes at once.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.FeaturePlugins.War.ClientEvents;
using Solrivex.FeaturePlugins.War.Services;
using Solrivex.FeaturePlugins.War.UI;
using Solrivex.Network.Api.Inapp.Dto;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.War.Inapps
{
    public class OpenWarAction : InAppHandlerAction
    {
        private readonly IWarManager _featureManager;
        private readonly IWarClientEvents _featureClientEvents;

        public OpenWarAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics,
            IWarManager featureManager, IWarClientEvents featureClientEvents) :
            base(inapp, parentActionDescription, analytics)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // The click is reported before the check, so it is counted even when no popup opens.
            _featureClientEvents.InappClicked();

            // These are the same checks as OpenWarActionConfiguration.NeedShowInCampaign; a
            // TimeToEnd of zero or less counts as ended.
            if (_featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0)
                return environment.Context.StartOperation<WarPopupOperation>();

            return Task.FromResult(true);
        }
    }
}
