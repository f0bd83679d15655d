/*
 * An in-app message action that opens the wheel popup operation only while the manager is enabled,
 * holds a state and still has time left. Otherwise it finishes at once and nothing is shown.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.FeaturePlugins.WheelOfWins.UI;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.WheelOfWins.Inapps
{
    public class OpenWheelOfWinsAction : InAppHandlerAction
    {
        private readonly IWheelOfWinsManager _headlineManager;

        public OpenWheelOfWinsAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription,
            IAnalyticsService analytics, IWheelOfWinsManager headlineManager) : base(inapp, parentActionDescription,
            analytics)
        {
            _headlineManager = headlineManager;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // These are the same three checks as NeedShowInCampaign in the action configuration,
            // applied again at run time because the state may have ended since the message was
            // chosen.
            if (_headlineManager.Enabled && _headlineManager.State != null && _headlineManager.TimeToEnd.TotalMilliseconds > 0)
            {
                return environment.Context.StartOperation<WheelOfWinsPopupOperation>();
            }
            // An already completed task lets the in-app flow go on when the popup is skipped.
            return Task.FromResult(true);
        }
    }
}
