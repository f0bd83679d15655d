/*
 * Handles an open_spinner_winner in-app message by deciding at execution time whether the flow
 * should go on to spinnerWinner.info. InnerExecute sets that next action only if the service is
 * enabled, holds a state and has time left. GetNextActionDescription then returns it, or returns
 * null if the check failed or InnerExecute has not run.
 */
using Solrivex.Features.Inapps.Actions;
using Solrivex.Network.Api.Inapp.Dto;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Inapps
{
    public class OpenSpinnerWinnerAction : InAppHandlerAction, INextActionDescriptionProvider
    {
        private readonly ISpinnerWinnerService _spinnerWinnerService;
        /// <summary>
        /// Stays null unless InnerExecute passes its check, and once set it is never cleared.
        /// </summary>
        private FlowActionDescription _nextAction = null;

        public OpenSpinnerWinnerAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription,
                                         IAnalyticsService analytics, ISpinnerWinnerService spinnerWinnerService)
            : base(inapp, parentActionDescription, analytics)
        {
            _spinnerWinnerService = spinnerWinnerService;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            if (_spinnerWinnerService.Enabled && _spinnerWinnerService.State != null && _spinnerWinnerService.TimeToEnd.TotalMilliseconds > 0)
            {
                _nextAction = new FlowActionDescription("spinnerWinner.info");
            }

            // Completes synchronously; the boolean result carries no meaning.
            return Task.FromResult(true);
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
