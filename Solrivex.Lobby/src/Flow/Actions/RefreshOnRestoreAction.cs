using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Services;

namespace Solrivex.Lobby.Flow.Actions
{
    /// <summary>
    /// Shared restore refresh using the Restore hint, followed by the restart check on the new
    /// properties.
    /// </summary>
    public abstract class RefreshOnRestoreAction : RefreshAction
    {
        protected RefreshOnRestoreAction(IDataRefresher dataRefresher, IClientProperties clientProperties) : base(dataRefresher, clientProperties)
        {
        }

        protected Task RestoreRefresh(IExecutionEnvironment environment, System.Threading.CancellationToken cancelToken)
        {
            var env = (LobbyExecutionEnvironment) environment;

            return env.Lobby.ExecuteSafe(async () =>
            {
                // A subclass that narrows Targets refreshes only those; otherwise every target of
                // the Restore hint is refreshed.
                await (Targets == RefreshTarget.All
                        ? DataRefresher.RefreshByHint(environment.Context, RefreshHint.Restore, cancelToken)
                        : DataRefresher.RefreshByTargets(environment.Context, Targets, cancelToken))
                                   .ConfigureAwait(false);

                CheckNeedRestartByClientProperties();

            }, toWrap => WrapRefresh(toWrap, env));
        }
        
        /// <summary>
        /// Defaults to all refresh targets for subclasses that narrow them.
        /// </summary>
        protected virtual List<string> Targets => RefreshTarget.All;
    }
}
