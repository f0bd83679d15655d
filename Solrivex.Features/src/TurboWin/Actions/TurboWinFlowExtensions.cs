/*
 * Extension methods that run single-action turbo win flows for prepurchase and collection. Each
 * action name must stay equal to the FlowAction attribute name on ShowPrepurchaseTurboWinAction or
 * CollectTurboWinAction.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.TurboWin.Actions
{
    public static class TurboWinFlowExtensions
    {
        public static Task<FlowContext> ShowPrepurchaseTurboWin(this IFlowCoordinator flowCoordinator)
        {
            return flowCoordinator.ExecuteFlow(new FlowDescription("prepurchase_turbo_win_action", new[]
            {
                new FlowActionDescription("prepurchase_turbo_win_action")
            }));
        }

        public static Task<FlowContext> CollectTurboWin(this IFlowCoordinator flowCoordinator)
        {
            return flowCoordinator.ExecuteFlow(new FlowDescription("turbo_win_collect", new[]
            {
                new FlowActionDescription("turbo_win_collect")
            }));
        }
    }
}
