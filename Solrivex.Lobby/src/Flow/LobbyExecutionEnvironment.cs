/*
 * Supplies flow actions with the operation context and with services, looked up first on the lobby
 * controller, then on its top panel, then in the Autofac lifetime scope.
 */
using Autofac;

using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Lobby.Lobby;

namespace Solrivex.Lobby.Flow
{
    public class LobbyExecutionEnvironment : IExecutionEnvironment
    {
        public virtual IOperationContext Context { get; private set; }
        public virtual LobbyController Lobby { get; private set; }
        public ILifetimeScope LifetimeScope { get; }

        public LobbyExecutionEnvironment(IOperationContext context, LobbyController lobby, ILifetimeScope lifetimeScope)
        {
            Context = context;
            Lobby = lobby;
            LifetimeScope = lifetimeScope;
        }

        public bool Provides<TService>()
            where TService : class
        {
            // Checks the same three places in the same order as Provide, so a true result means
            // Provide will not reach its throw.
            return Lobby is TService || Lobby.TopPanel is TService || LifetimeScope.IsRegistered<TService>();
        }

        public TService Provide<TService>()
            where TService : class
        {
            if (Lobby is TService)
            {
                return Lobby as TService;
            }

            if (Lobby.TopPanel is TService)
            {
                return Lobby.TopPanel as TService;
            }

            if (LifetimeScope.IsRegistered<TService>())
            {
                return LifetimeScope.Resolve<TService>();
            }

            // Thrown only when none of the three sources match; callers that may run without a
            // service check Provides first.
            throw new ServiceUnsupportedException(typeof(TService).Name + " is unsupported by execution environment");
        }
    }
}
