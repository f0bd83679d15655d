/*
 * Shared base for lobby refresh actions. Subclasses implement Execute and use DataRefresher, the
 * restart check on client properties, and WrapRefresh, which surrounds a refresh with exception
 * handling tied to the lobby operation.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Network;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Services;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Flow.Actions
{
    public abstract class RefreshAction : IFlowAction
    {
        private readonly IDataRefresher _dataRefresher;
        private readonly IClientProperties _clientProperties;

        protected RefreshAction(IDataRefresher dataRefresher, IClientProperties clientProperties)
        {
            _dataRefresher = dataRefresher;
            _clientProperties = clientProperties;
        }

        public IDataRefresher DataRefresher => _dataRefresher;

        public abstract Task Execute(IExecutionEnvironment environment);

        /// <summary>
        /// Throws RestartNeededException for a forced upgrade or for enabled maintenance. Forced
        /// upgrade is tested first, so its reason wins when both are set, and the maintenance flag
        /// is read only when its key exists.
        /// </summary>
        protected void CheckNeedRestartByClientProperties()
        {
            if (_clientProperties.Get<bool>("showForcedUpgrade", false))
            {
                throw new RestartNeededException("ForcedUpgrade");
            }

            if (_clientProperties.KeyExists("maintenance.enabled") && _clientProperties.Get<bool>("maintenance.enabled"))
            {
                throw new RestartNeededException("Maintenance");
            }
        }

        /// <summary>
        /// Each Wrap call is applied to the result of the previous one, in this order:
        /// ServerException, ParseException, NoInternetException, AuthorizationKeyNotFoundException,
        /// then the two restart exceptions passed with environment.Lobby.Operation.
        /// </summary>
        protected Func<Task> WrapRefresh(Func<Task> func, LobbyExecutionEnvironment environment)
        {
            return func.Wrap(toWrap => toWrap.IgnoreException<ServerException>())
                       .Wrap(toWrap => toWrap.IgnoreException<ParseException>())
                       .Wrap(toWrap => toWrap.IgnoreException<NoInternetException>())
                       .Wrap(toWrap => toWrap.WrapWithRestartNeeded<AuthorizationKeyNotFoundException>())
                       .Wrap(f => TaskWrappers.PassException<RestartNeededException>(environment.Lobby.Operation, f))
                       .Wrap(f => TaskWrappers.PassException<RestartInitiatedException>(environment.Lobby.Operation, f));
        }
    }
}
