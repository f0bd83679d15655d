/*
 * Runs the login flow and the startup operations that follow it, inside a stack of handlers for
 * maintenance mode and for failures. StartupFunc runs the login, records its duration, then starts
 * the forced upgrade (only if the client property asks for it), server initialization, a parallel
 * batch of initialization and patch operations, and the analytics connection operation, in that
 * order. WrapLogin places StartupFunc inside the maintenance, server, parse, connectivity,
 * iOS-settings, Facebook and missing-authorization handlers. Most failure handlers log a failed
 * LoginActionEvent and start a child operation, and some remove the stored authorization key.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Network;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Features;
using Solrivex.Features.Login.Base;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Login.UI;
using Solrivex.Features.Patches;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Login
{
    public class SafeLoginOperation : AsyncOperationBase
    {
        /// <summary>
        /// When true, InitializeOperation is added to the parallel startup batch; otherwise only
        /// the required initialization and the lobby patch run.
        /// </summary>
        private readonly bool _initialize;
        private readonly IAnalyticsService _analytics;
        private readonly IClientProperties _clientProperties;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly LoginCounerStore _loginNumberMeter;
        private readonly IUserInfoHolder _userInfoHolder;

        public SafeLoginOperation(bool initialize, IOperationContext context, IAnalyticsService analytics, IClientProperties clientProperties,
            IAuthorizationHolder authorizationHolder, IUserInfoHolder userInfoHolder, LoginCounerStore loginNumberMeter)
            : base(context)
        {
            _initialize = initialize;
            _analytics = analytics;
            _clientProperties = clientProperties;
            _authorizationHolder = authorizationHolder;
            _userInfoHolder = userInfoHolder;
            _loginNumberMeter = loginNumberMeter;
        }

        protected override async Task InternalExecute()
        {
            await WrapLogin(StartupFunc).Do().ConfigureAwait(false);
        }


        /// <summary>
        /// The chain is always built from StartupFunc; each Wrap adds one handler that receives a
        /// task factory for the work wrapped so far.
        /// </summary>
        protected virtual Func<Task> WrapLogin(Func<Task> loginFunc)
        {
            return FuncEx.Make(StartupFunc)
                .Wrap(HandleMaintenance)
                .Wrap(HandleServerException<ServerException>)
                .Wrap(HandleServerException<ParseException>)
                .Wrap(HandleNoInternetException)
                .Wrap(HandleIOSLockedInSettingsException)
                .Wrap(HandleFacebookException)
                .Wrap(HandleAuthorizationNotFound);
        }

        /// <summary>
        /// loginTime covers only InnerLogin, so the forced upgrade and later operations are not
        /// counted; for example, stamps of 1000 and 1450 give 450 in TrackEventUtil's units.
        /// </summary>
        protected async Task StartupFunc()
        {
            long startStamp = TrackEventUtil.GetTimeStamp();
            await InnerLogin().ConfigureAwait(false);
            _analytics.TrackEvent(new LoginCompleteEvent());
            long loginTime = TrackEventUtil.GetTimeStamp() - startStamp;

            // A missing key reads as false, so the forced upgrade runs only when the property is
            // explicitly set.
            if (_clientProperties.Get<bool>("showForcedUpgrade", false))
            {
                await Context.StartChildOperation<ForcedUpgradeOperation>().ConfigureAwait(false);
            }

            // InitServerOperation must finish before the parallel batch begins.
            await Context.StartOperation<InitServerOperation>().ConfigureAwait(false);

            // Only NeccessaryInitializationOperation is started without the exception filter, so
            // its failures reach Task.WhenAll and then the outer handlers, while the other
            // operations in the batch ignore connectivity, server and parse errors.
            var tasks = !_initialize ? new[]
            {
                Context.StartOperation<NeccessaryInitializationOperation>(),
                StartOperationIgnoringExceptions<PatchLobbyOperation>(),
            } : new[]
            {
                Context.StartOperation<NeccessaryInitializationOperation>(),
                StartOperationIgnoringExceptions<PatchLobbyOperation>(),
                StartOperationIgnoringExceptions<InitializeOperation>(),
            };

            await Task.WhenAll(tasks)
                .ConfigureAwait(false);

            await Context.StartOperation<FconnectAnalyticsOperation>().ConfigureAwait(false);
            // With no current user, the counter is incremented under an empty user id.
            _loginNumberMeter.Increment(_userInfoHolder.User != null ? _userInfoHolder.User.UserId : string.Empty);
            _analytics.TrackEvent(new CompleteLoginTimeEvent(
                loginTime,
                TrackEventUtil.LoginTrigger,
                TrackEventUtil.LaunchTrigger), false);
            _analytics.TrackEvent(new LoginActionEvent(
                LoginInitiator.App,
                LoginActionValue.Success, ""), false);
        }

        /// <summary>
        /// Do is called here, so the operation has already started when the task is returned, which
        /// lets the caller await several of these together.
        /// </summary>
        private Task StartOperationIgnoringExceptions<TOperation>()
            where TOperation : IOperation
        {
            return FuncEx.Make(() => Context.StartOperation<TOperation>())
                .Wrap(TaskWrappers.IgnoreException<NoInternetException>)
                .Wrap(TaskWrappers.IgnoreException<ServerException>)
                .Wrap(TaskWrappers.IgnoreException<ParseException>)
                .Do();
        }

        protected virtual async Task InnerLogin()
        {
            await Context.StartOperation<LoginOperation>().ConfigureAwait(false);
        }

        /// <summary>
        /// The work runs once, then runs again after each MaintenanceOperation for as long as
        /// maintenance is still flagged. KeyExists is checked first because Get is called without a
        /// default value.
        /// </summary>
        public async Task HandleMaintenance(Func<Task> taskFactory)
        {
            await taskFactory().ConfigureAwait(false);
            while (_clientProperties.KeyExists("maintenance.enabled") && _clientProperties.Get<bool>("maintenance.enabled"))
            {
                await Context.StartChildOperation<MaintenanceOperation>().ConfigureAwait(false);
                await taskFactory().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Generic over the exception type so that one method serves both ServerException and
        /// ParseException; the handler logs the failure message and then shows
        /// ServerErrorOperation.
        /// </summary>
        public Task HandleServerException<TException>(Func<Task> taskFactory)
            where TException : Exception
        {
            return TaskWrappers.HandleExceptionRepeating<TException>(
                taskFactory,
                async serverException =>
                {
                    _analytics.TrackEvent(new LoginActionEvent(
                        LoginInitiator.App,
                        LoginActionValue.Failure, serverException.Message), false);
                    await Context.StartChildOperation<ServerErrorOperation>().ConfigureAwait(false);
                });
        }

        public Task HandleAuthorizationNotFound(Func<Task> taskFactory)
        {
            return TaskWrappers.HandleExceptionRepeating<AuthorizationKeyNotFoundException>(
                taskFactory,
                async ex =>
                {
                    // The stored key is removed before the error screen is shown, so later work
                    // does not reuse a key the server could not find.
                    _authorizationHolder.RemoveAuthorizationKey();
                    _analytics.TrackEvent(new LoginActionEvent(
                        LoginInitiator.App,
                        LoginActionValue.Failure, ex.Message), false);
                    await Context.StartChildOperation<ServerErrorOperation>().ConfigureAwait(false);
                });
        }

        public Task HandleNoInternetException(Func<Task> taskFactory)
        {
            return TaskWrappers.HandleExceptionRepeating<NoInternetException>(
                taskFactory,
                async _ =>
                {
                    await Context.StartChildOperation<NoInternetOperation>().ConfigureAwait(false);
                });
        }

        public Task HandleIOSLockedInSettingsException(Func<Task> taskFactory)
        {
            return TaskWrappers.HandleExceptionRepeating<FacebookIOSLockedInSettingsException>(
                taskFactory,
                async lockedInSettingsException =>
                {
                    _analytics.TrackEvent(new LoginActionEvent(
                        LoginInitiator.App,
                        LoginActionValue.Failure, lockedInSettingsException.Message), false);
                    await Context.StartChildOperation<FbLoginDisabledInIOSSettingsOperation>().ConfigureAwait(false);
                    // The key is removed only after the child operation has completed.
                    _authorizationHolder.RemoveAuthorizationKey();
                });
        }

        public Task HandleFacebookException(Func<Task> taskFactory)
        {
            return TaskWrappers.HandleExceptionRepeating<FacebookException>(
                taskFactory,
                async fbException =>
                {
                    _analytics.TrackEvent(new LoginActionEvent(
                        LoginInitiator.App,
                        LoginActionValue.Failure, fbException.Message), false);
                    // A cancelled relogin skips the warning screen but still logs the failure and
                    // clears the authorization key.
                    if (!(fbException is FacebookReloginCancelledException))
                    {
                        await Context.StartChildOperation<FacebookExceptionWarningOperation>(fbException).ConfigureAwait(false);
                    }
                    _authorizationHolder.RemoveAuthorizationKey();
                },
                FacebookExceptionChecker);
        }

        /// <summary>
        /// Passed as the filter to HandleExceptionRepeating; this version accepts every
        /// FacebookException, and subclasses can override it to narrow which ones this handler
        /// takes.
        /// </summary>
        protected virtual bool FacebookExceptionChecker(FacebookException ex)
        {
            return true;
        }

    }
}
