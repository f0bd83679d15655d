/*
 * Flow action that opens the lobby games view through the environment's lobby controller, passing
 * false, and completes synchronously.
 */
using System.Threading.Tasks;

using Solrivex.Common.Flows;
using Solrivex.Features.Common;

using MetroLog;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("GoToLobby")]
    public class GoToLobbyAction : IFlowAction
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            environment.Provide<ILobbyController>().OpenGames(false);
            return Task.FromResult(true);
        }
    }
}
