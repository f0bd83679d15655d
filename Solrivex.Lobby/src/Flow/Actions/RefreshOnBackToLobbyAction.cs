/*
 * Runs the back-to-lobby data refresh and then the restart check on the background worker, so the
 * flow continues at once. Both steps run inside the lobby's safe execution with the shared refresh
 * wrappers.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.Services;
using Solrivex.Lobby.Services;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("RefreshOnBackToLobby")]
    public class RefreshOnBackToLobbyAction : RefreshAction
    {
        private readonly BackgroundWorker _backgroundWorker;

        public RefreshOnBackToLobbyAction(BackgroundWorker backgroundWorker, IDataRefresher dataRefresher, IClientProperties clientProperties) : base(dataRefresher, clientProperties)
        {
            _backgroundWorker = backgroundWorker;
        }

        public override Task Execute(IExecutionEnvironment environment)
        {
            // While a refresh is still running, none is started or queued, and the call does
            // nothing.
            if (!_backgroundWorker.IsRunning())
            {
                _backgroundWorker.Start(token => BackToLobbyRefresh(environment, token));
            }
            
            return Task.FromResult(VoidType.Value);
        }

        private Task BackToLobbyRefresh(IExecutionEnvironment environment, System.Threading.CancellationToken cancelToken)
        {
            // The cast throws InvalidCastException if the flow runs with any other environment
            // type.
            var env = (LobbyExecutionEnvironment) environment;

            return env.Lobby.ExecuteSafe(async () =>
            {
                await DataRefresher.RefreshByHint(environment.Context, RefreshHint.BackToLobby, cancelToken)
                                   .ConfigureAwait(false);

                // Runs only after the refresh completes, so it reads the client properties as they
                // stand after the refresh.
                CheckNeedRestartByClientProperties();

            }, toWrap => WrapRefresh(toWrap, env));
        }
    }
}
