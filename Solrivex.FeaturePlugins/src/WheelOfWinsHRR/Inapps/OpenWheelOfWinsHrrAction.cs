/*
 * Handles the in-app message that opens the high-roller wheel popup. It starts the popup operation
 * only while the feature is enabled, has a state and has time left.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Inapps
{
    using System.Threading.Tasks;
    using Common.Analytics;
    using Common.Flows;
    using Features.Inapps.Actions;
    using Network.Api.Inapp.Dto;
    using Solrivex.FeaturePlugins.WheelOfWinsHrr.Services;
    using UI;

    public class OpenWheelOfWinsHrrAction : InAppHandlerAction
    {
        private readonly IWheelOfWinsHrrManager _headlineManager;

        public OpenWheelOfWinsHrrAction(
            InAppMessageDTO inapp,
            FlowActionDescription parentActionDescription,
            IAnalyticsService analytics,
            IWheelOfWinsHrrManager headlineManager)
            : base(inapp, parentActionDescription, analytics)
        {
            _headlineManager = headlineManager;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // Short-circuiting means TimeToEnd is read only once a state exists. Example: with the
            // feature enabled and a state present, a TimeToEnd of zero still gives false.
            var canShowPopup = _headlineManager.Enabled
                               && _headlineManager.State != null
                               && _headlineManager.TimeToEnd.TotalMilliseconds > 0;

            // When the popup cannot show, an already completed task is returned so the in-app flow
            // still finishes.
            return canShowPopup
                ? environment.Context.StartOperation<WheelOfWinsHrrPopupOperation>()
                : Task.FromResult(true);
        }
    }
}
