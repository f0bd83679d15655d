/*
 * Serves as the base for operations that log out and then log back in. It ends any active game
 * with a logout result, tells the auth state that a logout is starting, resets the loading
 * synchronizer's tasks and runs the subclass's Relogin. If InitTasks or Relogin throws, the logout
 * is cancelled and the exception is rethrown. The auth state's Relogin is called only on success.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;

namespace Solrivex.Features.Login
{
    public abstract class ReloginOperation : AsyncOperationBase
    {
        protected readonly IUserInfoHolder UserInfoHolder;
        protected readonly IAuthorizationHolder AuthorizationHolder;
        private readonly IAppState _appState;
        private readonly IAuthState _authState;
        private LoadingSyncronizer _loadingSyncronizer;

        protected ReloginOperation(IOperationContext context, IUserInfoHolder userInfoHolder, 
            IAuthorizationHolder authorizationHolder, IAppState appState, IAuthState authState, LoadingSyncronizer loadingSyncronizer) : base(context)
        {
            UserInfoHolder = userInfoHolder;
            AuthorizationHolder = authorizationHolder;
            _appState = appState;
            _authState = authState;
            _loadingSyncronizer = loadingSyncronizer;
        }

        protected override async Task InternalExecute()
        {
            if (_appState.ActiveMachine != null)
                _appState.CompleteGame(new LogoutGameResult());
            
            await _authState.BeforeLogout().ConfigureAwait(false);
            try
            {
                _loadingSyncronizer.InitTasks();
                await Relogin().ConfigureAwait(false);
            }
            catch (Exception)
            {
                _authState.CancelLogout();
                throw;
            }
            _authState.Relogin();
        }

        /// <summary>
        /// Subclasses perform the actual login here. Any exception thrown from it makes
        /// InternalExecute call CancelLogout before rethrowing.
        /// </summary>
        protected abstract Task Relogin();
    }
}
