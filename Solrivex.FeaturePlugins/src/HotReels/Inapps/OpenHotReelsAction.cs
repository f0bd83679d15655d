/*
 * Runs as an in-app handler that decides whether the flow continues into the Hot Reels info
 * action. InnerExecute checks that the manager is enabled, holds campaign state and has time left,
 * and only then stores a next-action description. The flow reads that description afterwards
 * through GetNextActionDescription, which returns null until an execution has passed the check.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.FeaturePlugins.HotReels.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.HotReels.Inapps
{
    public class OpenHotReelsAction : InAppHandlerAction, INextActionDescriptionProvider
    {
        private readonly IHotReelsManager _hotReelsManager;

        public OpenHotReelsAction(
            InAppMessageDTO inapp,
            FlowActionDescription parentActionDescription,
            IAnalyticsService analytics,
            IHotReelsManager hotReelsManager) :
            base(inapp, parentActionDescription, analytics)
        {
            _hotReelsManager = hotReelsManager;
        }

        private FlowActionDescription _nextAction = null;
        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // TimeToEnd is zero when there is no state or no end time, so a positive value means
            // the campaign has not yet run out.
            if (_hotReelsManager.Enabled && _hotReelsManager.State != null &&
                _hotReelsManager.TimeToEnd.TotalMilliseconds > 0)
            {
                _nextAction = new FlowActionDescription("open_hot_reels_info_action");
            }

            return Task.FromResult(true);
        }

        public FlowActionDescription GetNextActionDescription()
        {
           return _nextAction;
        }
    }
}
