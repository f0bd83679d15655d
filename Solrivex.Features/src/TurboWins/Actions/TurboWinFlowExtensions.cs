/*
 * Shortcuts that start single-action flows on a flow coordinator; each one uses the same string as
 * both the flow name and the name of its one action.
 */
using Solrivex.Common.Flows;
using System.Threading.Tasks;

namespace Solrivex.Features.TurboWins.Actions
{
    public static class TurboWinFlowExtensions
    {
        public static Task<FlowContext> ShowPrepurchaseTurboWin(this IFlowCoordinator flowCoordinator)
        {
            return flowCoordinator.ExecuteFlow(new FlowDescription("prepurchase_turbo_win_action",
                new FlowActionDescription("prepurchase_turbo_win_action")));
        }

        public static Task<FlowContext> CollectTurboWin(this IFlowCoordinator flowCoordinator)
        {
            return flowCoordinator.ExecuteFlow(new FlowDescription("turbo_win_collect",
                new FlowActionDescription("turbo_win_collect")));
        }
    }
}
