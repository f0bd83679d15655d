/*
 * Adds a shortcut to flow coordinators that runs a one-step flow; its only action id matches the
 * FlowAction attribute on CollectBuzzerBoosterCompensationAction.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.BuzzerBooster.Actions
{
	public static class BuzzerBoosterFlowExtensions
	{
		public static Task<FlowContext> CollectBuzzerBoosterCompensation(this IFlowCoordinator flowCoordinator)
		{
			return flowCoordinator.ExecuteFlow(new FlowDescription("buzzer_booster_collect_compensation", new[] { new FlowActionDescription("buzzer_booster_collect_compensation") }));
		}
	}
}
