/*
 * Marks the app as disposing, then throws RestartNeededException. Because Execute is not async,
 * the exception leaves the call itself rather than a returned task.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Features.Common;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("RestartOnRestore")]
    public class RestartOnRestoreAction : IFlowAction
    {
        private readonly IAppState _appState;

        public RestartOnRestoreAction(IAppState appState)
        {
            _appState = appState;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            _appState.IsDisposing = true;
            throw new RestartNeededException("RestartNeeded");
        }
    }
}
