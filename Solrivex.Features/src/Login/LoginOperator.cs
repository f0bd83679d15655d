/*
 * Runs the login screen on the splash, then the start-up initialization that follows login.
 * LoginSplashOperation shows the Connect and Later buttons and waits: Connect starts
 * LoginFacebookOperation and Later starts LoginStandAloneOperation. A refused consent or a
 * cancelled Facebook login puts the buttons back instead of finishing. After login, the splash can
 * enter a welcome-bonus preparing state, which LoginWelcomeBonusOperation later turns into the
 * ready state once the splash timer ends. StartInitializationOperation waits for the login signal
 * in LoadingSyncronizer, runs server, patch, resource and batched initialization, and then sets
 * the user-loaded and init-finished signals, which the stand-alone login also sets under the same
 * guards.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Shared.Utils;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Features.Avatars;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Privacy.Services;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.FeaturePatches;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Patches;
using Solrivex.Network.Api.Batching.Dto;
using LoginInitiator = Solrivex.Common.Analytics.AppsFlyerEvents.LoginInitiator;

namespace Solrivex.Features.Login
{
    /// <summary>
    /// Waits on the splash for the user to pick a login path; each path either ends the operation
    /// through Complete or CompleteWithError, or restores the buttons so the user can try again.
    /// </summary>
    [SuspendAll]
    public class LoginSplashOperation : AsyncOperationWithResultBase<VoidType>
    {
        private readonly ISplashManager _splashManager;
        private readonly IAnalyticsService _analytics;
        private readonly IPrivacyService _privacyService;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IFlowCoordinator _flowCoordinator;

        public LoginSplashOperation(IOperationContext context,
            ISplashManager splashManager,
            IAnalyticsService analytics,
            IPrivacyService privacyService,
            IAuthorizationHolder authorizationHolder,
            IClientProperties clientProperties,
            IFlowCoordinator flowCoordinator)
            : base(context)
        {
            _splashManager = splashManager;
            _analytics = analytics;
            _privacyService = privacyService;
            _authorizationHolder = authorizationHolder;
            _clientProperties = clientProperties;
            _flowCoordinator = flowCoordinator;
        }

        protected override async Task InternalExecute()
        {
            // The splash is raised to this draw order while the login buttons are up; every path
            // that shows the buttons again sets the same value.
            _splashManager.SetSplashDrawOrder(2147478647);
            _splashManager.ConnectBtnClicked += ConnectClicked;
            _splashManager.LaterBtnClicked += LaterClicked;
            _splashManager.ShowLoginButtons();

            // The operation stays suspended here while the buttons are up; the login paths end it
            // through Complete or CompleteWithError, and a path that restores the buttons leaves
            // it waiting.
            await _taskCompletionSource.Task;
        }

        protected override Task FinishExecution()
        {
            // The splash is lowered only when the lobby is not active, matching the button
            // handlers; both handlers are then detached so a later click starts no further login.
            if (!_flowCoordinator.LobbyIsActive)
            {
                _splashManager.SetSplashDrawOrder(-1);
            }
            _splashManager.ConnectBtnClicked -= ConnectClicked;
            _splashManager.LaterBtnClicked -= LaterClicked;
            return Task.FromResult(VoidType.Value);
        }

        /// <summary>
        /// Later: lowers the splash unless the lobby is active, hides the buttons and logs in
        /// stand-alone; AuthorizeLocal reports failures through CompleteWithError.
        /// </summary>
        private async void LaterClicked()
        {
            if (!_flowCoordinator.LobbyIsActive)
            {
                _splashManager.SetSplashDrawOrder(-1);
            }
            _splashManager.HideLoginButtons();
            await InnerSaLogin().ConfigureAwait(false);
        }

        private async Task InnerSaLogin()
        {
            // Also reached from ConnectClicked after consent is approved, so that fallback is
            // tracked with the Later trigger and the stand-alone initiator.
            TrackEventUtil.LoginTrigger = LoginTrigger.Later;
            _analytics.TrackEvent(new LoginEvent(LoginInitiator.Standalone));
            await AuthorizeLocal().ConfigureAwait(false);
        }

        private async void ConnectClicked()
        {
            if (!_flowCoordinator.LobbyIsActive)
            {
                _splashManager.SetSplashDrawOrder(-1);
            }
            _splashManager.HideLoginButtons();
            TrackEventUtil.LoginTrigger = LoginTrigger.Fbconnect;
            _analytics.TrackEvent(new LoginEvent(LoginInitiator.Fconnect));

            // AuthorizeFacebook handles a user cancel and aggregates made only of cancellations
            // itself; a refused consent and every other exception reach the catches below.
            try
            {
                await AuthorizeFacebook().ConfigureAwait(false);
            }
            catch (PrivacyConsentNotApprovedException)
            {
                // Asks again for the Facebook consent; if CheckConsents reports success the user
                // falls back to the stand-alone login, otherwise the buttons come back so they can
                // choose again.
                bool success = await _privacyService.CheckConsents(new[] { ConsentType.Facebook }).ConfigureAwait(false);
                if (success)
                {
                    await InnerSaLogin().ConfigureAwait(false);
                }
                else
                {
                    _splashManager.SetSplashDrawOrder(2147478647);
                    _splashManager.ShowLoginButtonsNoAnimation();
                }
            }
            catch (Exception e)
            {
                // Any other failure, including an AggregateException holding more than
                // cancellations, ends the splash operation with that error.
                CompleteWithError(e);
            }
        }

        private async Task AuthorizeLocal()
        {
            try
            {
                TrackEventUtil.StartLoginTime = TrackEventUtil.GetTimeStamp();
                // The child runs without a spinner; tracking, the bonus check and Complete are
                // reached only if it finishes without throwing.
                await Context.StartChildOperationNoSpinner<LoginStandAloneOperation>().ConfigureAwait(false);
                _analytics.TrackEvent("LoginScreen", "SA");
                SetWelcomeBonusPreparing();
                Complete(VoidType.Value);
            }
            catch (PrivacyConsentNotApprovedException)
            {
                // Consent refused during stand-alone login: the buttons come back at the raised
                // draw order, and the operation keeps waiting.
                _splashManager.SetSplashDrawOrder(2147478647);
                _splashManager.ShowLoginButtonsNoAnimation();
            }
            catch (AggregateException e)
            {
                try
                {
                    // Handle drops every TaskCanceledException: if all inner exceptions were
                    // cancellations nothing is thrown and the operation keeps waiting; otherwise a
                    // new AggregateException holding the rest is thrown, e.g. one
                    // TaskCanceledException plus one ServerException leaves only the
                    // ServerException.
                    e.Handle(ex => ex is TaskCanceledException);
                }
                catch (AggregateException rest)
                {
                    CompleteWithError(rest);
                }
            }
            catch (Exception e)
            {
                CompleteWithError(e);
            }
        }

        private async Task AuthorizeFacebook()
        {
            try
            {
                TrackEventUtil.StartLoginTime = TrackEventUtil.GetTimeStamp();
                await Context.StartChildOperationNoSpinner<LoginFacebookOperation>().ConfigureAwait(false);
                _analytics.TrackEvent("Fconnect", "FromLoginScreen");
                SetWelcomeBonusPreparing();
                Complete(VoidType.Value);
            }
            catch (FacebookUserCancelledException)
            {
                _splashManager.SetSplashDrawOrder(2147478647);
                _splashManager.ShowLoginButtonsNoAnimation();
            }
            catch (AggregateException e)
            {
                // Same cancellation filtering as AuthorizeLocal, but a remaining
                // AggregateException is not caught here and reaches ConnectClicked's general
                // catch.
                e.Handle(ex => ex is TaskCanceledException);
            }
        }

        private void SetWelcomeBonusPreparing()
        {
            // The splash shows the preparing state only on the first game session and when
            // loadingScreen.welcomeBonusEnabled is true (false by default), using
            // loadingScreen.freeSpins with 120 as its default.
            if (_authorizationHolder.IsFirstGameSession)
            {
                if (_clientProperties.Get("loadingScreen.welcomeBonusEnabled", false))
                {
                    _splashManager.SetWelcomeBonusPreparing(_clientProperties.Get("loadingScreen.freeSpins",
                        LoginWelcomeBonusConstants.DefaultFreeSpinsBonus));
                }
            }
        }
    }

    /// <summary>
    /// Stand-alone login that, once the base login finishes without throwing, applies the same
    /// welcome-bonus preparing check as LoginSplashOperation.
    /// </summary>
    public class LoginStandaloneSplashOperation : LoginStandAloneOperation
    {
        private readonly ISplashManager _splashManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IClientProperties _clientProperties;

        public LoginStandaloneSplashOperation(IOperationContext context, IAuthorizationService authorizationService,
            IPrivacyService privacyService, ISplashManager splashManager, IAuthorizationHolder authorizationHolder,
            IClientProperties clientProperties, IBatchRequestsProvider batchRequestsProvider,
            LoadingSyncronizer loadingSyncronizer)
            : base(context, authorizationService, privacyService, batchRequestsProvider, loadingSyncronizer)
        {
            _splashManager = splashManager;
            _authorizationHolder = authorizationHolder;
            _clientProperties = clientProperties;
        }

        protected override async Task InternalExecute()
        {
            await base.InternalExecute();
            SetWelcomeBonusPreparing();
        }

        private void SetWelcomeBonusPreparing()
        {
            if (_authorizationHolder.IsFirstGameSession)
            {
                if (_clientProperties.Get("loadingScreen.welcomeBonusEnabled", false))
                {
                    _splashManager.SetWelcomeBonusPreparing(_clientProperties.Get("loadingScreen.freeSpins",
                        LoginWelcomeBonusConstants.DefaultFreeSpinsBonus));
                }
            }
        }
    }

    public static class LoginWelcomeBonusConstants
    {
        /// <summary>
        /// Passed as the default of loadingScreen.freeSpins in every lookup of that key here.
        /// </summary>
        public static int DefaultFreeSpinsBonus = 120;

    }

    /// <summary>
    /// Turns the splash's welcome bonus from preparing to ready; it does nothing unless this is the
    /// first game session, the splash is shown and the bonus flag is enabled.
    /// </summary>
    public class LoginWelcomeBonusOperation : AsyncOperationBase
    {
        private readonly ISplashManager _splashManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IClientProperties _clientProperties;

        public LoginWelcomeBonusOperation(
            IOperationContext context,
            ISplashManager splashManager,
            IAuthorizationHolder authorizationHolder,
            IUserInfoHolder userInfoHolder,
            IClientProperties clientProperties) : base(context)
        {
            _splashManager = splashManager;
            _authorizationHolder = authorizationHolder;
            _userInfoHolder = userInfoHolder;
            _clientProperties = clientProperties;
        }

        protected override async Task InternalExecute()
        {
            if (_authorizationHolder.IsFirstGameSession
                && _splashManager.SplashIsShown)
            {
                if (_clientProperties.Get("loadingScreen.welcomeBonusEnabled", false))
                {
                    // Waits for the splash's preparing timer first, so the ready state follows the
                    // preparing state; the balance is read after that wait.
                    await _splashManager.GetWelcomeBonusPreparingTimerTask();
                    _splashManager.SetWelcomeBonusReady(_userInfoHolder.User.Balance, _clientProperties.Get("loadingScreen.freeSpins",
                        LoginWelcomeBonusConstants.DefaultFreeSpinsBonus));
                }
            }
        }
    }

    /// <summary>
    /// Holds the task StartInitializationOperation stores once the lobby patch has finished; it is
    /// null until then.
    /// </summary>
    public class DelayedInitialization : IDelayedInitialization
    {
        public Task InitializationTask { get; set; }
    }

    /// <summary>
    /// Runs once login has finished; _initialize decides whether the full InitializeOperation joins
    /// the batch and runs.
    /// </summary>
    public class StartInitializationOperation : AsyncOperationBase
    {
        private readonly bool _initialize;
        private readonly IDelayedInitialization _delayedInitialization;
        private readonly IBatchRequestsProvider _batchRequestsProvider;
        private readonly LoadingSyncronizer _loadingSyncronizer;

        public StartInitializationOperation(bool initialize, IOperationContext context,
            IDelayedInitialization delayedInitialization,
            IBatchRequestsProvider batchRequestsProvider, LoadingSyncronizer loadingSyncronizer)
            : base(context)
        {
            _initialize = initialize;
            _delayedInitialization = delayedInitialization;
            _loadingSyncronizer = loadingSyncronizer;
            _batchRequestsProvider = batchRequestsProvider;
        }

        protected override async Task InternalExecute()
        {
            // Nothing starts until a login operation has set LoginFinishedTask.
            await _loadingSyncronizer.LoginFinishedTask.Task;
            if (_loadingSyncronizer.LoginFinishedTask.Task.IsFaulted)
                return;
            
            // InitServerOperation is awaited on its own and finishes before any other
            // initialization starts.
            await Context.StartOperation<InitServerOperation>();
            
            // These three start at once and run alongside the batch steps below; the two patch
            // operations are wrapped to ignore network, server and parse exceptions, while a
            // failing resource initialization faults InitializationTask.
            List<Task> tasks = new List<Task>
            {
                this.StartOperationIgnoringExceptions<PatchLobbyOperation>(),
                this.StartOperationIgnoringExceptions<FeaturePatchOperation>(),
                Context.StartOperation<InitDownloadableResourcesOperation>(),
            };
            
            // One batch request is shared: each operation adds its part through
            // UpdateBatchRequest, and UpdateBatchInfo is awaited with the combined request before
            // either operation starts.
            var batchRequest = _batchRequestsProvider.InitBatchRequest();
            
            var necessaryInitialization = Context.InitOperation<NecessaryInitializationOperation>();
            necessaryInitialization.UpdateBatchRequest(batchRequest);
            
            InitializeOperation initialization = null;
            if (_initialize)
            {
                initialization = Context.InitOperation<InitializeOperation>();
                initialization.UpdateBatchRequest(batchRequest);
            }

            await _batchRequestsProvider.UpdateBatchInfo(batchRequest);
            
            // Runs the prepared instance and awaits it; if it throws, this operation ends before
            // either signal below is set.
            await Context.StartOperation<NecessaryInitializationOperation>(necessaryInitialization).ConfigureAwait(false);
            
            // User-loaded is set here unless the stand-alone login already set it or the init
            // signal has faulted.
            if (!_loadingSyncronizer.UserLoadedTask.Task.IsCompleted && !_loadingSyncronizer.InitFinishedTask.Task.IsFaulted)
            {
                _loadingSyncronizer.UserLoadedTask.SetResult(VoidType.Value);
            }

            if (initialization != null)
            {
                // The full initialization is only queued, wrapped like the patches; this operation
                // does not await it.
                tasks.Add(StartTaskIgnoringExceptions(() => Context.StartOperation<InitializeOperation>(initialization)));
            }
            

            // Only tasks[0], the lobby patch, is awaited; the rest go into InitializationTask,
            // which is three tasks (feature patch, resources, full init) with _initialize true and
            // two otherwise.
            await tasks[0].ConfigureAwait(false);
            _delayedInitialization.InitializationTask = Task.WhenAll(tasks.Skip(1));

            // Guarded because SafeLoginOperation may already have faulted this source.
            if (!_loadingSyncronizer.InitFinishedTask.Task.IsCompleted)
            {
                // Init-finished is set right after the lobby patch, while InitializationTask may
                // still be running.
                _loadingSyncronizer.InitFinishedTask.SetResult(VoidType.Value);
            }
        }

        /// <summary>
        /// Wraps the runner with TaskWrappers.IgnoreException for NoInternetException, then
        /// ServerException, then ParseException, innermost first, and FuncEx.Do runs the composed
        /// function.
        /// </summary>
        private Task StartTaskIgnoringExceptions(Func<Task> taskRunner)
        {
            return FuncEx.Do(
                FuncEx.Wrap(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Make(taskRunner),
                            TaskWrappers.IgnoreException<NoInternetException>),
                        TaskWrappers.IgnoreException<ServerException>), 
                    TaskWrappers.IgnoreException<ParseException>));
        }
        
        private Task StartOperationIgnoringExceptions<TOperation>()
            where TOperation: IOperation
        {
            return StartTaskIgnoringExceptions(() => Context.StartOperation<TOperation>());
        }
    }
}
