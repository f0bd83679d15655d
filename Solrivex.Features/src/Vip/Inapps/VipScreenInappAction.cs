/*
 * Handles an in-app message without doing any UI work itself. Its execution only queues the
 * vip/welcome_or_main step, which VipAction turns into a welcome popup or the main VIP screen.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Vip.Inapps
{
    public class VipScreenInappAction : InAppHandlerAction, INextActionDescriptionProvider
    {
        private FlowActionDescription _nextAction;

        public VipScreenInappAction(
            InAppMessageDTO inapp,
            FlowActionDescription parentActionDescription,
            IAnalyticsService analytics)
            : base(inapp, parentActionDescription, analytics)
        {
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            _nextAction = new FlowActionDescription("vip", "welcome_or_main");
            // Returns an already completed task, so the next action is set by the time the
            // caller's await finishes.
            return Task.FromResult(VoidType.Value);
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
