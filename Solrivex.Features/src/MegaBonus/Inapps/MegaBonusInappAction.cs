/*
 * Handles an in-app message for the bonus without doing any work of its own: InnerExecute finishes
 * at once, and GetNextActionDescription sends the surrounding flow on to the "daily_bonus_new"
 * action.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.MegaBonus.Inapps
{
	public class MegaBonusInappAction : InAppHandlerAction, INextActionDescriptionProvider
	{
		public MegaBonusInappAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics) : base(inapp, parentActionDescription, analytics)
		{
		}

		protected override Task InnerExecute(IExecutionEnvironment environment)
		{
			// An already completed task lets the flow move on at once.
			return Task.FromResult(VoidType.Value);
		}

		public FlowActionDescription GetNextActionDescription()
		{
			return new FlowActionDescription("daily_bonus_new");
		}
	}
}
