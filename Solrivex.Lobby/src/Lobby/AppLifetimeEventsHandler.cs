/*
 * Reacts to platform pause and resume for the lobby. A pause disables input, records the suspend
 * time and blocks social gift messages. A resume re-enables input and runs Restore on a worker
 * thread. Restore picks one flow from the auth and logout state and from how long the app was
 * suspended, runs it through the flow coordinator, and lifts the gift block unless a restart or
 * logout keeps it. BeforeLogout saves the current user, and Login and Relogin consume it to choose
 * between first-login and relogin flows. Initialize sets Lobby and subscribes the handlers; until
 * then most public entry points return early.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Features.Common;
using Solrivex.Common.Flows;
using Solrivex.Lobby.Common;
using Solrivex.Lobby.Flow;
using Solrivex.Lobby.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby
{
    public class AppLifetimeEventsHandler : IAppLifetimeEventsHandler, ILifetimeEventsControl, IAuthState, IDisposable, Solrivex.Common.Services.IAsyncDisposable
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<AppLifetimeEventsHandler>();

        /// <summary>
        /// Set only by Initialize; callers null-check it before running any lobby work.
        /// </summary>
        public LobbyController Lobby { get; private set; }
        public ShowLobbyOperation Operation { get { return Lobby.Operation; } }

        /// <summary>
        /// Guards _suspendTime, _ignoreNextResume and the writes to _logoutedUser, which are
        /// touched from event threads and thread-pool continuations.
        /// </summary>
        private readonly object _syncLock = new object();
        
        private readonly BackgroundWorker _backgroundWorker;
        private readonly SolrivexGame _game;
        private readonly IAppPauseResumeEvents _appPauseResumeEvents;
        private readonly RestoreSpans _restoreSpans;
        private readonly IInputController _inputController;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ISocialGiftManager _socialGiftManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IFlowBuilder _flowBuilder;
        private readonly IAppResumeNotifier _appResumeNotifier;
        private readonly IAppState _appState;
        private readonly IDataIntegrity _dataIntegrity;
        private readonly FlowCoordinator _flowCoordinator;
        private readonly Solrivex.Common.Analytics.AppDiagnosticTracker _diagnosticsTracker;
        private readonly IDeviceInfoProvider _deviceInfoProvider;

        /// <summary>
        /// User captured by BeforeLogout. While it is non-null, Restore cancels instead of
        /// restoring. CancelLogout clears it, and GetLoginProperties consumes it.
        /// </summary>
        private UserDTO _logoutedUser;
        /// <summary>
        /// Either 0 or 1, flipped only with Interlocked.CompareExchange so that a repeated pause or
        /// resume is ignored.
        /// </summary>
        private int _paused = 0;
        /// <summary>
        /// Null until the first Suspend with a lobby, after which it holds the local time of the
        /// latest suspend.
        /// </summary>
        private DateTime? _suspendTime;
        /// <summary>
        /// One-shot flag consumed by IsResumeIgnored. While set, OnPaused leaves the game active.
        /// </summary>
        private bool _ignoreNextResume;

        public AppLifetimeEventsHandler(SolrivexGame game,
            IAppPauseResumeEvents appPauseResumeEvents,
            RestoreSpans restoreSpans,
            IUserInfoHolder userInfoHolder,
            ISocialGiftManager socialGiftManager,
            IAuthorizationHolder authorizationHolder,
            IFlowBuilder flowBuilder,
            IAppResumeNotifier appResumeNotifier,
            IAppState appState,
            IDataIntegrity dataIntegrity,
            IInputController inputController,
            FlowCoordinator flowCoordinator,
            BackgroundWorker backgroundWorker,
            Solrivex.Common.Analytics.AppDiagnosticTracker diagnosticsTracker,
            IDeviceInfoProvider deviceInfoProvider
        )
        {
            _game = game;
            _appPauseResumeEvents = appPauseResumeEvents;
            _restoreSpans = restoreSpans;
            _inputController = inputController;
            _userInfoHolder = userInfoHolder;
            _socialGiftManager = socialGiftManager;
            _authorizationHolder = authorizationHolder;
            _flowBuilder = flowBuilder;
            _appResumeNotifier = appResumeNotifier;
            _appState = appState;
            _dataIntegrity = dataIntegrity;

            _flowCoordinator = flowCoordinator;
            _backgroundWorker = backgroundWorker;
            _diagnosticsTracker = diagnosticsTracker;
            _deviceInfoProvider = deviceInfoProvider;
        }

        public void Initialize(LobbyController lobbyController)
        {
            // Copied into the game before any event is subscribed.
            _game.FullRestartSpan = _restoreSpans.GetFullRestartSpan();
            
            Lobby = lobbyController;
            // The coordinator gets the lobby before any handler below can start a flow through it.
            _flowCoordinator.Initialize(Lobby);
            
            _appPauseResumeEvents.Paused += OnPaused;
            _appPauseResumeEvents.Resumed += OnResumed;
            _game.Resumed += GameResumed;
            _dataIntegrity.IntegrityChanged += OnIntegrityChanged;
        }
        
        /// <summary>
        /// Runs the process-links flow only while gift messages are not blocked, that is, not
        /// during a pause or logout; the returned task is not awaited.
        /// </summary>
        private void OnIntegrityChanged()
        {
            if (!_socialGiftManager.Suspended)
            {
                ProcessLinksOnRestore().ConfigureAwait(false);
            }
        }
        
        /// <summary>
        /// Covers the case where the game reports a resume but the platform Resumed event never
        /// arrives. If 3 seconds later the game is running and _paused is still 1, OnResumed is
        /// forced. Its CompareExchange makes a late platform resume a no-op.
        /// </summary>
        private async void GameResumed()
        {
            await Task.Delay(3000).ConfigureAwait(false);
            if (!_game.IsPaused && _paused == 1)
            {
                Log.Info("3 seconds after game resume, force OnResumed");
                OnResumed();
            }
        }

        private void OnResumed()
        {
            // Swaps 1 to 0 and returns the old value, so 0 means a resume already ran.
            if (Interlocked.CompareExchange(ref _paused, 0, 1) == 0)
            {
                Log.Info("Double resume requested, ignore");
                return;
            }
            _inputController.EnableInput();
            
            Log.Trace("DeviceReady");
            _diagnosticsTracker.TrackResume();
            
            // Restore runs on the thread pool inside the lobby's ExecuteSafe, so the event thread
            // returns at once.
            Task.Run(() => Lobby.ExecuteSafe(Restore));
        }

        private void OnPaused()
        {
            // Swaps 0 to 1; an old value of 1 means the app is already paused.
            if (Interlocked.CompareExchange(ref _paused, 1, 0) == 1)
            {
                Log.Info("Double pause requested, ignore");
                return;
            }
            
            _appResumeNotifier.OnPaused();
            
            // When the coming resume is to be ignored, the game is not deactivated, so nothing
            // must reactivate it.
            if (!_ignoreNextResume)
            {
                _appState.DeactivateGame();
            }
            _inputController.DisableInput();
            
            Log.Trace("DeviceLost");
            _diagnosticsTracker.TrackSuspend();
            
            // Recording the suspend time comes last, after input and diagnostics are handled.
            Suspend();
        }
    
        public void Suspend()
        {
            if (Lobby == null)
            {
                return;
            }

            // Local time; Restore subtracts it from DateTime.Now to get the suspended span.
            SetSuspendTime(DateTime.Now);

            // Блокируем получение любых сообщений SocialGiftsManager'ом
            _socialGiftManager.Suspended = true;
        }
        
        private void SetSuspendTime(DateTime now)
        {
            lock (_syncLock)
            {
                _suspendTime = now;
            }
        }
        
        private DateTime? GetSuspendTime()
        {
            lock (_syncLock)
            {
                return _suspendTime;
            }
        }
        
        public void IgnoreNextResume()
        {
            lock (_syncLock)
            {
                _ignoreNextResume = true;
            }
        }
        
        /// <summary>
        /// Sets the flag and returns a disposable that consumes it, so an ignore request that saw
        /// no resume inside the section cannot suppress a later, real resume.
        /// </summary>
        public IDisposable IgnoreResumeSection()
        {
            IgnoreNextResume();
            return new DisposeAction(() => IsResumeIgnored());
        }

        /// <summary>
        /// Reads and clears under one lock, so each IgnoreNextResume makes this return true at most
        /// once.
        /// </summary>
        public bool IsResumeIgnored()
        {
            lock (_syncLock)
            {
                var res = _ignoreNextResume;
                _ignoreNextResume = false;
                return res;
            }
        }

        public async Task Restore()
        {
            // Set after a full restart, whose flow takes care of the gift manager, and on the early
            // return during a logout or without an authorization key; either way the gift manager
            // is left suspended.
            var restarted = false;
            
            try
            {
                // Consumed before the other checks so the flag is cleared even when another
                // condition also cancels.
                var isResumeIgnored = IsResumeIgnored();
                if (Lobby == null || isResumeIgnored
                    || _authorizationHolder.GetAuthorizationKey() == null 
                    || _userInfoHolder.User == null 
                    || _logoutedUser != null)
                {
                    Log.Info("Cancel Pause on restore");

                    if (Lobby == null) Log.Info("Lobby == null");
                    if (isResumeIgnored) Log.Info("IsResumeIgnored()");
                    if (_authorizationHolder.GetAuthorizationKey() == null) Log.Info("Authorization key is null");
                    if (_userInfoHolder.User == null) Log.Info("_userInfoHolder.User is null");
                    if (_logoutedUser != null) Log.Info("_logoutedUser != null");
                    
                    // An ignored resume never deactivated the game in OnPaused, so only the other
                    // cases reactivate it.
                    if (!isResumeIgnored)
                    {
                        _appState.ActivateGame();
                    }

                    // Gift messages stay blocked during a logout or without an authorization key.
                    restarted = _logoutedUser != null || _authorizationHolder.GetAuthorizationKey() == null;

                    _appResumeNotifier.OnPauseCancelled();
                    return;
                }

                var timeOfSuspend = GetSuspendTime();
                // No recorded suspend time, for example when Suspend ran without a lobby: only the
                // links flow runs.
                if (timeOfSuspend == null)
                {
                    await ProcessLinksOnRestore().ConfigureAwait(false);
                    return;
                }

                // Example: suspended at 10:00:00 and restored at 10:05:00 gives 5 minutes.
                // RestoreSpans first tests that span for a full restart, then for a simplified
                // flow or too-fast resume, then chooses a sync or a fast restore.
                var suspendedTime = DateTime.Now - timeOfSuspend.Value;
                if (_restoreSpans.NeedRestartAfterResume(suspendedTime))
                {
                    await RestartAfterResume().ConfigureAwait(false);
                    restarted = true;
                }
                else if (NeedSimplifiedRestoreFlow || _restoreSpans.NeedSimplifiedFlow() || _restoreSpans.IsTooFastResume(suspendedTime))
                {
                    // Для андроида лучший вариант - не тормозить лишний раз обработчик на паузе. Вместо этого после его завершения специально запросить проверку состояний.
                    await ProcessLinksOnRestore().ConfigureAwait(false);
                }
                else
                {
                    // Only reached when no restart and no simplified flow is needed; the span
                    // decides between a sync and a fast restore.
                    if (_restoreSpans.NeedSyncUpdate(suspendedTime))
                    {
                        await DoSyncRestore().ConfigureAwait(false);
                    }
                    else
                    {
                        await FastRestore().ConfigureAwait(false);
                    }
                }
            }
            finally
            {
                // Runs even if a flow throws, so the gift block is lifted on failure too, unless
                // restarted was set.
                if (!restarted)
                {
                    _socialGiftManager.Suspended = false;
                }
            }
        }
        
        /// <summary>
        /// Exact, case-sensitive comparison of the platform string.
        /// </summary>
        public bool NeedSimplifiedRestoreFlow => _deviceInfoProvider.ResPlatform == "android";

        private async Task DoAppResume()
        {
            // Builds a flow with an AppResume action followed by an ActivateGame action.
            var flowDescription = new FlowDescription("AppResume", new FlowActionDescription("AppResume")).SetAfter(new FlowActionDescription("ActivateGame"));

            await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
        }
        
        private async Task RestartAfterResume()
        {
            var flow = _flowBuilder.GetRestartOnRestoreFlow();

            await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
        }

        private async Task ProcessLinksOnRestore()
        {
            var flow = _flowBuilder.GetProcessLinksOnRestoreFlow();

            await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
        }

        private async Task FastRestore()
        {
            var flow = _flowBuilder.GetFastRestoreFlow();

            await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
        }

        private async Task DoSyncRestore()
        {
            var flow = _flowBuilder.GetSyncRestoreFlow();

            await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
        }

        public async Task BackToLobby(GameResult gameResult)
        {
            if (Lobby == null)
            {
                return;
            }

            // ExecuteSafe wraps the back-to-lobby flow, as it does for Restore.
            await Lobby.ExecuteSafe(() => BackToLobbyHandler(gameResult)).ConfigureAwait(false);
        }

        /// <summary>
        /// Clears the saved user so Restore and Login no longer treat the session as logging out.
        /// Gifts are unblocked only when an authorization key still exists.
        /// </summary>
        public void CancelLogout()
        {
            lock (_syncLock)
            {
                _logoutedUser = null;
            }

            Lobby.View.BgSound_play();
            if (_authorizationHolder.GetAuthorizationKey() != null)
                _socialGiftManager.Suspended = false;
        }

        private async Task BackToLobbyHandler(GameResult gameResult)
        {
            var flow = _flowBuilder.GetBackToLobbyFlow();

            // Only a BackToLobbyGameResult can carry an extra action, and it is appended to the
            // flow's After list.
            var result = gameResult as BackToLobbyGameResult;
            if (result != null && result.BackToLobbyAction != null)
            {
                flow.After.Add(result.BackToLobbyAction);
            }

            await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
        }

        public async Task BeforeLogout()
        {
            if (Lobby == null)
            {
                return;
            }

            // Sound stops before the user is saved and gifts are blocked, so the lobby goes quiet
            // at once.
            Lobby.View.BgSound_stop();

            lock (_syncLock)
            {
                _logoutedUser = _userInfoHolder.User;
            }

            _socialGiftManager.Suspended = true;

            try
            {
                // Any exception from stopping the worker is swallowed so logout preparation still
                // completes.
                await _backgroundWorker.StopAsync().ConfigureAwait(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The command flow runs first and lifts the gift block when it finishes. The login flow
        /// chosen by GetLoginProperties runs next and lifts it again.
        /// </summary>
        public async Task Login()
        {
            if (Lobby == null)
            {
                return;
            }
            
            var commandFlowDescription = GetCommandFlow();

            await CommandActionsHandler(commandFlowDescription).ConfigureAwait(false);

            bool userChanged, firstLogin;
            GetLoginProperties(out firstLogin, out userChanged);
            var flowDescription = GetLoginFlow(firstLogin, userChanged);

            await LoginHandler(flowDescription).ConfigureAwait(false);
        }

        /// <summary>
        /// Picks the same login or relogin flow as Login, but skips the command flow and does not
        /// await the chosen flow, so the gift block is not lifted here.
        /// </summary>
        public void Relogin()
        {
            if (Lobby == null)
            {
                return;
            }

            bool userChanged, firstLogin;
            GetLoginProperties(out firstLogin, out userChanged);
            var flowDescription = GetLoginFlow(firstLogin, userChanged);
            _flowCoordinator.ExecuteFlow(flowDescription);
        }

        public bool IsLogouted()
        {
            return _logoutedUser != null;
        }

        private FlowDescription GetCommandFlow()
        {
            return _flowBuilder.GetCommandFlow();
        }

        private FlowDescription GetLoginFlow(bool firstLogin, bool userChanged) 
        {
            var flow = firstLogin ? _flowBuilder.GetLoginFlow() : _flowBuilder.GetReloginFlow(userChanged);
            return flow;
        }
        
        /// <summary>
        /// Takes and clears the saved user under the lock, so a logout is consumed by exactly one
        /// login decision. Example: logged-out user id 7 and current user id 9 give firstLogin
        /// false and userChanged true. With no prior logout, the result is firstLogin true and
        /// userChanged false.
        /// </summary>
        private void GetLoginProperties(out bool firstLogin, out bool userChanged)
        {
            UserDTO logoutedUser = null;

            lock (_syncLock)
            {
                if (_logoutedUser != null)
                {
                    logoutedUser = _logoutedUser;
                    _logoutedUser = null;
                }
            }

            userChanged = logoutedUser != null && logoutedUser.UserId != _userInfoHolder.User.UserId;
            firstLogin = logoutedUser == null;
        }

        private async Task CommandActionsHandler(FlowDescription commandFlow)
        {
            await _flowCoordinator.ExecuteFlow(commandFlow).ConfigureAwait(false);
            
            _socialGiftManager.Suspended = false;
        }

        private async Task LoginHandler(FlowDescription loginFlow)
        {
            await _flowCoordinator.ExecuteFlow(loginFlow).ConfigureAwait(false);

            _socialGiftManager.Suspended = false;
        }

        /// <summary>
        /// Synchronous counterpart of DisposeAsync; stop errors are swallowed the same way.
        /// </summary>
        public void Dispose()
        {
            Unsubscribe();

            try
            {
                _backgroundWorker.Stop();
            }
            catch
            {}
        }

        public async Task DisposeAsync()
        {
            Unsubscribe();

            try
            {
                await _backgroundWorker.StopAsync().ConfigureAwait(false);
            }
            catch
            {}
        }

        /// <summary>
        /// Detaches every handler attached in Initialize.
        /// </summary>
        private void Unsubscribe()
        {
            _dataIntegrity.IntegrityChanged -= OnIntegrityChanged;
            _appPauseResumeEvents.Paused -= OnPaused;
            _appPauseResumeEvents.Resumed -= OnResumed;
            _game.Resumed -= GameResumed;
        }
    }
}
