/*
 * Starts the shared restore refresh on the background worker, passing it the worker's cancellation
 * token. It returns a completed task straight away, so the flow does not wait.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.Services;
using Solrivex.Lobby.Services;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("RefreshOnRestoreAsync")]
    public class RefreshOnRestoreAsyncAction : RefreshOnRestoreAction
    {
        private readonly BackgroundWorker _backgroundWorker;
        
        public RefreshOnRestoreAsyncAction(BackgroundWorker backgroundWorker, IDataRefresher dataRefresher, IClientProperties clientProperties) : base(dataRefresher, clientProperties)
        {
            _backgroundWorker = backgroundWorker;
        }

        public override Task Execute(IExecutionEnvironment environment)
        {
            // While a previous refresh is still running, nothing new is started.
            if (!_backgroundWorker.IsRunning())
            {
                _backgroundWorker.Start(token => RestoreRefresh(environment,token));
            }
            return Task.FromResult(VoidType.Value);
        }
    }
}
