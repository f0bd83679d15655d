/*
 * Flow action that starts RefreshLobbyScrollOperation on the environment's context and completes
 * when that operation finishes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Login.Initialization;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("RefreshLobbyScroll")]
    public class RefreshLobbyScrollAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<RefreshLobbyScrollOperation>().ConfigureAwait(false);
        }
    }

}
