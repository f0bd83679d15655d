/*
 * Flow action bound to the RefreshCompensationsSync token that reuses RestoreRefresh from
 * RefreshOnRestoreAction and supplies a single compensations entry as its Targets. Execute awaits
 * that refresh with no cancellation token, so the flow waits until it ends.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Services;
using Solrivex.Lobby.Services;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction(FlowConstants.Actions.RefreshCompensationsSync)]
    public class RefreshCompensationsSyncAction : RefreshOnRestoreAction
    {
        public RefreshCompensationsSyncAction(IDataRefresher dataRefresher, IClientProperties clientProperties) : base(dataRefresher, clientProperties)
        {
        }

        public async override Task Execute(IExecutionEnvironment environment)
        {
            await RestoreRefresh(environment, System.Threading.CancellationToken.None).ConfigureAwait(false);
        }

        /// <summary>
        /// A new list is built on every read of Targets.
        /// </summary>
        protected override List<string> Targets => new List<string> { RefreshTarget.Compensations };
    }
}
