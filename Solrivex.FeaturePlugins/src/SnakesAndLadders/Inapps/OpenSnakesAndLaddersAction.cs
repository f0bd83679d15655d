/*
 * Handles a click on the snakes and ladders in-app message: it reports the click and, when the
 * feature is enabled, has a state and has time left, names the headline map as the action to
 * follow.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.Inapps
{
    /// <summary>
    /// Handler of the "open_snakes_and_ladders" in-app: reports the click and, while the event has
    /// time left, goes on to the board.
    /// </summary>
    public class OpenSnakesAndLaddersAction : InAppHandlerAction, INextActionDescriptionProvider
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly ISnakesAndLaddersClientEvents _featureClientEvents;
        /// <summary>
        /// Stays null when any of those checks fails, so GetNextActionDescription then returns
        /// null.
        /// </summary>
        private FlowActionDescription _nextAction;

        public OpenSnakesAndLaddersAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription,
            IAnalyticsService analytics, ISnakesAndLaddersManager featureManager, ISnakesAndLaddersClientEvents featureClientEvents)
            : base(inapp, parentActionDescription, analytics)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // The click is reported before the checks, so it is counted even when no next action
            // is set.
            _featureClientEvents.InappClicked();
            // A TimeToEnd of zero or below counts as ended.
            if (_featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0)
                _nextAction = new FlowActionDescription(SnakesAndLaddersConstants.Actions.HeadlineMap);
            return Task.CompletedTask;
        }

        public FlowActionDescription GetNextActionDescription() => _nextAction;
    }
}
