/*
 * Runs the shared restore refresh, including the restart check, and makes the flow wait for it.
 * CancellationToken.None means the refresh cannot be cancelled from here.
 */
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Services;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("RefreshOnRestoreSync")]
    public class RefreshOnRestoreSyncAction : RefreshOnRestoreAction
    {
        public RefreshOnRestoreSyncAction(IDataRefresher dataRefresher, IClientProperties clientProperties) : base(dataRefresher, clientProperties)
        {
        }

        public override async Task Execute(IExecutionEnvironment environment)
        {
            await RestoreRefresh(environment, CancellationToken.None).ConfigureAwait(false);
        }
    }
}
