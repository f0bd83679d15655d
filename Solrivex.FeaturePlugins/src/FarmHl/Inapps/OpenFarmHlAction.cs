/*
 * Turns an "open_farm_hl" in-app message into a follow-up flow step. Running the action decides
 * whether the farm popup should open, and the flow then reads that decision through
 * GetNextActionDescription. The check is the same live-campaign test that
 * OpenFarmHlActionConfiguration uses to decide whether the message is shown.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.FarmHl.Inapps
{
    public class OpenFarmHlAction : InAppHandlerAction, INextActionDescriptionProvider
    {
        private readonly IFarmHlService _farmHlService;
        /// <summary>
        /// Stays null unless InnerExecute finds a running campaign, so GetNextActionDescription
        /// returns null before execution or after a failed check.
        /// </summary>
        private FlowActionDescription _nextAction = null;

        public OpenFarmHlAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IFarmHlService farmHlService)
            : base(inapp, parentActionDescription, analytics)
        {
            _farmHlService = farmHlService;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // The campaign counts as running only while the service is enabled, holds a state and
            // has a positive countdown; TimeToEnd is zero when the state has no end time.
            if (_farmHlService.Enabled && _farmHlService.State != null && _farmHlService.TimeToEnd.TotalMilliseconds > 0)
            {
                _nextAction = new FlowActionDescription("farmHl.popup");
            }

            // Nothing is awaited; the check runs synchronously and an already completed task is
            // returned.
            return Task.FromResult(true);
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
