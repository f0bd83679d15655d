/*
 * Opens the Galactic map when the player taps an in-app message. Construction only stores the
 * manager and analytics helper. InnerExecute checks that the event is enabled, has a loaded state
 * and has time left, then records the click and starts the map operation. When the check fails,
 * the action completes at once and sends nothing.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.Galactic.UI;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Galactic.Inapps
{
    /// <summary>
    /// Opens the map from an in-app message while the event is live.
    /// </summary>
    public class OpenGalacticAction : InAppHandlerAction
    {
        private readonly IGalacticManager _featureManager;
        private readonly IGalacticClientEvents _featureClientEvents;

        public OpenGalacticAction(InAppMessageDTO inapp,
            FlowActionDescription parentActionDescription,
            IAnalyticsService analytics,
            IGalacticManager featureManager,
            IGalacticClientEvents featureClientEvents)
            : base(inapp, parentActionDescription, analytics)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // This is the same check that OpenGalacticActionConfiguration uses to decide whether
            // the message is listed. Checking again here covers the event ending between the
            // listing and the tap.
            if (!_featureManager.Enabled || _featureManager.State == null || _featureManager.TimeToEnd.TotalMilliseconds <= 0)
                return Task.FromResult(VoidType.Value);

            _featureClientEvents.InappClicked();
            // The map operation receives one constructor argument, which is null. The returned
            // task is the operation's own task.
            return environment.Context.StartOperation<GalacticMapOperation>(new object[] { null });
        }
    }
}
