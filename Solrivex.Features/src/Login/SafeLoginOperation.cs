/*
 * Runs a login operation of type TInnerLoginOperation, then the initialization, bonus and
 * analytics steps. The whole sequence is wrapped in handlers that respond to maintenance and to
 * server, parse, connection, authorization and Facebook errors by showing popups. StartupFunc does
 * the work and reports progress and failure through the shared LoadingSyncronizer, whose tasks
 * other operations wait on. The constructor also offers any AppsFlyer install details to the
 * launch options store.
 */
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Network;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Login.UI;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Shared.Utils;
using System;
using System.Threading.Tasks;
using Solrivex.Features.Login.fconnect;
using LoginInitiator = Solrivex.Common.Analytics.ClientEventsTracking.LoginInitiator;
using static System.Threading.Tasks.Task;

namespace Solrivex.Features.Login
{
    public class SafeLoginOperation<TInnerLoginOperation> : AsyncOperationBase where TInnerLoginOperation : IOperation
    {
        private readonly bool _initialize;
        private readonly IAnalyticsService _analytics;
        private readonly IClientProperties _clientProperties;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ILoginCounterStore _loginNumberMeter;
        private readonly IUserInfoHolder _userInfoHolder;
        private LoadingSyncronizer _loadingSyncronizer;

        public SafeLoginOperation(bool initialize, IOperationContext context, IAnalyticsService analytics, IClientProperties clientProperties,
            IAuthorizationHolder authorizationHolder, IUserInfoHolder userInfoHolder, ILoginCounterStore loginNumberMeter,
            LoadingSyncronizer loadingSyncronizer, ILaunchOptionsStore launchOptionsStore, IAppsFlyerService appsFlyer) : base(context)
        {
            this._initialize = initialize;
            this._analytics = analytics;
            this._clientProperties = clientProperties;
            this._authorizationHolder = authorizationHolder;
            this._userInfoHolder = userInfoHolder;
            this._loginNumberMeter = loginNumberMeter;
            this._loadingSyncronizer = loadingSyncronizer;
            // Fetched at construction, before any login step runs; a null result skips the save.
            var installationInfo = appsFlyer.GetInstallationInfo();
            if (installationInfo != null) {
                launchOptionsStore.TrySave(
                    installationInfo.AdgroupId,
                    installationInfo.CampaignId,
                    installationInfo.AfMessage);
            }
        }

        protected override async Task InternalExecute()
        {
            await WrapLogin(StartupFunc).Do().ConfigureAwait(false);
        }

        /// <summary>
        /// Builds the chain from StartupFunc, applying HandleMaintenance first and
        /// HandleAuthorizationNotFound last. HandleServerException appears twice, once for
        /// ServerException and once for ParseException.
        /// </summary>
        protected virtual Func<Task> WrapLogin(Func<Task> loginFunc)
        {
            return FuncEx.Make(StartupFunc).Wrap(HandleMaintenance).Wrap(HandleServerException<ServerException>).Wrap(HandleServerException<ParseException>).
                Wrap(HandleNoInternetException).Wrap(HandleIOSLockedInSettingsException).Wrap(HandleFacebookException).
                Wrap(HandleAuthorizationNotFound);
        }

        protected async Task StartupFunc()
        {
            // Called on every run of StartupFunc, before InnerLogin completes or faults the
            // synchronizer's tasks.
            _loadingSyncronizer.InitTasks();
            // Start time for loginTime. The measured span covers the inner login and
            // initialization only, not the forced upgrade, bonus or analytics steps.
            var sw = TrackEventUtil.GetTimeStamp();
            try {
                await WhenAll(InnerLogin()).ConfigureAwait(false);
                // When a forced upgrade is requested, initialization is skipped and the upgrade
                // popup is shown further down instead.
                if (!_clientProperties.Get("showForcedUpgrade", false))
                    await WhenAll(Context.StartOperation<StartInitializationOperation>(_initialize)).ConfigureAwait(false);
            } catch (AggregateException e) {
                // TouchExceptions is called before rethrowing. The throw leaves the loop at the
                // first inner exception, so only that one reaches the handler chain.
                _loadingSyncronizer.TouchExceptions();
                foreach (var ex in e.InnerExceptions) {
                    throw ex;
                }
            }
            _analytics.TrackEvent(new LoginCompleteEvent());
            var loginTime = TrackEventUtil.GetTimeStamp() - sw;

            // ForcedUpgradeOperation ignores the back key, and its controller only opens the store
            // without completing the operation.
            if (_clientProperties.Get("showForcedUpgrade", false))
                await Context.StartChildOperation<ForcedUpgradeOperation>().ConfigureAwait(false);

            try {
                // The welcome bonus and Facebook connect analytics operations start together, and
                // both must finish before the login counter is incremented.
                await WhenAll(
                    Context.StartOperation<LoginWelcomeBonusOperation>(),
                    Context.StartOperation<FconnectAnalyticsOperation>()
                ).ConfigureAwait(false);
            } catch (AggregateException e) {
                _loadingSyncronizer.TouchExceptions();
                foreach (var ex in e.InnerExceptions) {
                    throw ex;
                }
            }

            var userId = _authorizationHolder.UserId;
            // A null user id is counted under the key "".
            _loginNumberMeter.Increment(userId ?? "");
            _analytics.TrackEvent(
                new CompleteLoginTimeEvent(
                    loginTime,
                    TrackEventUtil.LoginTrigger,
                    TrackEventUtil.LaunchTrigger),
                    ensureAuthorized: false
            );
            _analytics.TrackEvent(new LoginActionEvent(LoginInitiator.LoginPage, LoginActionValue.Success), ensureAuthorized: false);
        }

        /// <summary>
        /// Turns the inner login's outcome into synchronizer task results instead of throwing.
        /// Success completes LoginFinishedTask, and failure faults each pending task with the same
        /// exception. The exception is not rethrown here, so it only surfaces in code that awaits
        /// those tasks.
        /// </summary>
        protected virtual async Task InnerLogin()
        {
            try {
                await Context.StartOperation<TInnerLoginOperation>().ConfigureAwait(false);
                // Releases StartInitializationOperation, which waits for the login to finish.
                if (!_loadingSyncronizer.LoginFinishedTask.Task.IsCompleted)
                    _loadingSyncronizer.LoginFinishedTask.SetResult(VoidType.Value);
            } catch (Exception e) {
                // The IsCompleted guards ensure SetResult and SetException are never called on a
                // task that has already finished, which would throw.
                if (!_loadingSyncronizer.LoginFinishedTask.Task.IsCompleted)
                    _loadingSyncronizer.LoginFinishedTask.SetException(e);
                if (!_loadingSyncronizer.GetBatchFinishedTask.Task.IsCompleted)
                    _loadingSyncronizer.GetBatchFinishedTask.SetException(e);
                if (!_loadingSyncronizer.InitFinishedTask.Task.IsCompleted)
                    _loadingSyncronizer.InitFinishedTask.SetException(e);
                // InitFinishedTask was faulted just above if it was still pending. So
                // UserLoadedTask is released only when initialization had already finished without
                // a fault; otherwise it stays pending.
                if (!_loadingSyncronizer.UserLoadedTask.Task.IsCompleted && !_loadingSyncronizer.InitFinishedTask.Task.IsFaulted)
                    _loadingSyncronizer.UserLoadedTask.SetResult(VoidType.Value);
            }
        }

        /// <summary>
        /// Runs the task, then checks the maintenance flag. While the flag is set, it shows the
        /// maintenance popup and runs the whole task again. Example: if the flag is set after the
        /// first run and cleared after the second, the task runs twice and the popup shows once.
        /// </summary>
        public async Task HandleMaintenance(Func<Task> taskFactory)
        {
            while (true)
            {
                await taskFactory().ConfigureAwait(false);
                // KeyExists is checked first, so a missing key counts as no maintenance.
                if (_clientProperties.KeyExists("maintenance.enabled") && _clientProperties.Get<bool>("maintenance.enabled"))
                    await Context.StartChildOperation<MaintenanceOperation>().ConfigureAwait(false);
                else
                    break;
            }
        }

        /// <summary>
        /// Skipped for the Later trigger. Because that case returns early, the initiator is
        /// "fbconnect" for Fbconnect and "later" for every other trigger.
        /// </summary>
        private void TrackLoginScreenFail(string message)
        {
            if (TrackEventUtil.LoginTrigger == LoginTrigger.Later) return;
            _analytics.TrackEvent(new FluentClientEvent("launch", "login_page")
                .WithInitiator(TrackEventUtil.LoginTrigger == LoginTrigger.Fbconnect ? "fbconnect" : "later")
                .WithEventValue("failed")
                .WithAdditionalParams(message)
            );
        }

        /// <summary>
        /// Responds to NoInternetException by tracking the failure and showing the connection-lost
        /// popup.
        /// </summary>
        public Task HandleNoInternetException(Func<Task> taskFactory)
        {
            return taskFactory.HandleExceptionRepeating<NoInternetException>(async ex =>
            {
                TrackLoginScreenFail(ex.Message);
                await Context.StartChildOperation<NoInternetOperation>().ConfigureAwait(false);
            });
        }

        /// <summary>
        /// Generic, so the same response serves both ServerException and ParseException in the
        /// chain.
        /// </summary>
        public Task HandleServerException<TException>(Func<Task> taskFactory) where TException : Exception
        {
            return taskFactory.HandleExceptionRepeating<TException>(async serverException =>
            {
                _analytics.TrackEvent(new LoginActionEvent(LoginInitiator.LoginPage, LoginActionValue.Fail, serverException.Message));
                TrackLoginScreenFail(serverException.Message);
                await Context.StartChildOperation<ServerErrorOperation>().ConfigureAwait(false);
            });
        }

        /// <summary>
        /// The stored authorization key is removed before the error popup, so the next attempt
        /// cannot read it.
        /// </summary>
        public Task HandleAuthorizationNotFound(Func<Task> taskFactory)
        {
            return taskFactory.HandleExceptionRepeating<AuthorizationKeyNotFoundException>(async ex =>
            {
                _authorizationHolder.RemoveAuthorizationKey();
                _analytics.TrackEvent(new LoginActionEvent(LoginInitiator.LoginPage, LoginActionValue.Fail, ex.Message));
                TrackLoginScreenFail(ex.Message);
                await Context.StartChildOperation<ServerErrorOperation>().ConfigureAwait(false);
            });
        }

        public Task HandleIOSLockedInSettingsException(Func<Task> taskFactory)
        {
            return taskFactory.HandleExceptionRepeating<FacebookIOSLockedInSettingsException>(async lockedInSettingsException =>
            {
                TrackLoginScreenFail(lockedInSettingsException.Message);
                _analytics.TrackEvent(new LoginActionEvent(LoginInitiator.LoginPage, LoginActionValue.Fail, lockedInSettingsException.Message));
                await Context.StartChildOperation<FbLoginDisabledInIOSSettingsOperation>().ConfigureAwait(false);
                // Here the key is removed only after the settings popup completes.
                _authorizationHolder.RemoveAuthorizationKey();
            });
        }

        /// <summary>
        /// A cancelled relogin skips the warning popup but still tracks the failure and removes the
        /// key. FacebookExceptionChecker is passed along as the filter.
        /// </summary>
        public Task HandleFacebookException(Func<Task> taskFactory)
        {
            return taskFactory.HandleExceptionRepeating<FacebookException>(async fbException =>
            {
                TrackLoginScreenFail(fbException.Message);
                _analytics.TrackEvent(new LoginActionEvent(LoginInitiator.LoginPage, LoginActionValue.Fail, fbException.Message));
                if (!(fbException is FacebookReloginCancelledException))
                    await Context.StartChildOperation<FacebookExceptionWarningOperation>(fbException).ConfigureAwait(false);
                _authorizationHolder.RemoveAuthorizationKey();
            }, FacebookExceptionChecker);
        }

        /// <summary>
        /// The default accepts every FacebookException; subclasses can narrow it.
        /// </summary>
        protected virtual bool FacebookExceptionChecker(FacebookException ex)
        {
            return true;
        }
    }
}
