/*
 * In-app message action that decides whether the flow continues to the gold adventure board.
 * InnerExecute checks the service once and, if the feature is enabled, has state and has time
 * left, stores a follow-up action description. The flow reads it through GetNextActionDescription,
 * which returns null when the checks failed or InnerExecute has not run yet.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Inapps
{
    public class OpenGoldAdventureGameAction : InAppHandlerAction, INextActionDescriptionProvider
    {
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        /// <summary>
        /// Stays null unless InnerExecute's checks pass; null means there is no follow-up action.
        /// </summary>
        private FlowActionDescription _nextAction = null;

        public OpenGoldAdventureGameAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics,
            IGoldAdventureGameService goldAdventureGameService)
            : base(inapp, parentActionDescription, analytics)
        {
            _goldAdventureGameService = goldAdventureGameService;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // Same three conditions as NeedShowInCampaign, checked again at execution time; a
            // TimeToEnd of exactly zero counts as ended.
            if (_goldAdventureGameService.Enabled
                && _goldAdventureGameService.State != null
                && _goldAdventureGameService.TimeToEnd.TotalMilliseconds > 0)
            {
                _nextAction = new FlowActionDescription("goldAdventureGame.boardGame");
            }

            // Completes synchronously; the true result is wrapped only to match the Task return
            // type.
            return Task.FromResult(true);
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
