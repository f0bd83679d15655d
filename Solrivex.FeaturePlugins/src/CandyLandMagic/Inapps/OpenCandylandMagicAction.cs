/*
 * Handles a tap on the Candyland Magic in-app message. It first logs the click, then opens the
 * feature popup operation, but only while the manager reports the feature enabled, with a loaded
 * state and time left. If any check fails it returns a completed task, so the click is still
 * logged but nothing opens.
 */
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.FeaturePlugins.CandylandMagic.UI;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;

namespace Solrivex.FeaturePlugins.CandylandMagic.Inapps
{
    public class OpenCandylandMagicAction : InAppHandlerAction
    {
        private readonly ICandylandMagicManager _featureManager;
        private readonly ICandylandMagicClientEvents _featureClientEvents;

        public OpenCandylandMagicAction(
            InAppMessageDTO inapp, 
            FlowActionDescription parentActionDescription, 
            IAnalyticsService analytics,
            ICandylandMagicManager featureManager,
            ICandylandMagicClientEvents featureClientEvents) 
            : base(inapp, parentActionDescription, analytics)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            _featureClientEvents.InappClicked();

            // These are the same three checks the action configuration uses to decide whether the
            // message is shown. State is tested before TimeToEnd is read.
            if (_featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0)
            {
                return environment.Context.StartOperation<CandylandMagicPopupOperation>();
            }

            return Task.FromResult(true);
        }
    }
}
