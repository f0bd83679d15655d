/*
 * Registers the flow action "banners.open_contest", which opens contests through the lobby
 * controller only when the execution environment provides one, and otherwise finishes at once with
 * a completed task.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Common;

namespace Solrivex.Features.Banners.Actions
{
    [FlowAction("banners.open_contest")]
    public class OpenContestsAction : IFlowAction
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            if (environment.Provides<ILobbyController>())
            {
                environment.Provide<ILobbyController>().OpenContests();
            }
            return Task.FromResult(VoidType.Value);
        }
    }
}
