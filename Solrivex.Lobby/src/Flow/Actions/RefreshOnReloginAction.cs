/*
 * Refreshes data with the Relogin hint and waits for it to finish. No cancellation token is passed
 * and no wrapper catches its exceptions, so they reach the flow through the returned task.
 */
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common.Services;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("RefreshOnRelogin")]
    public class RefreshOnReloginAction : IFlowAction
    {
        private readonly IDataRefresher _dataRefresher;

        public RefreshOnReloginAction(IDataRefresher dataRefresher)
        {
            _dataRefresher = dataRefresher;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            await _dataRefresher.RefreshByHint(environment.Context, RefreshHint.Relogin, CancellationToken.None)
                                .ConfigureAwait(false);
        }
    }
}
