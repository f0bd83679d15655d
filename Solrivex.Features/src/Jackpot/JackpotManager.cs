/*
 * Keeps the client's view of the current jackpot: it polls the server for jackpot state, smoothly
 * raises the displayed prize between polls, and tracks whether the user has joined. Initialize
 * reads the feature flag and timing settings, hooks Update to the frame pulse and makes the first
 * request. On each frame, Update polls again once the delay has passed and recomputes the prize.
 * Spin listeners push user state in through UpdateUserJackpotState. The shared jackpot fields are
 * guarded by _requestLock, changes are announced through three events, and app pause and resume
 * switch polling off and on.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Common;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Services;
using Solrivex.Features.Toasts;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.Jackpot
{
    public class JackpotManager : IJackpotManager, IRefreshSupport, IDisposable, IAppResumeListener
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<IJackpotManager>();

        private readonly ISlotsApiService _slotsApiService;
        private readonly IClientProperties _clientProperties;
        private readonly IConnectionTypeProvider _connectionTypeProvider;
        private readonly IAuthState _authState;
        private readonly GameTimerPulser _gameTimerPulser;
        private readonly IToastShower _toastShower;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IUserAvatarProvider _userAvatarProvider;
        private readonly IAppResumeWatcher _appResumeWatcher;

        /// <summary>
        /// Guards the active jackpot, the previous response and the user state, which are touched
        /// by request completion, frame updates and spin handlers.
        /// </summary>
        private readonly object _requestLock = new object();

        private JackpotStateResponse _activeJackpot;
        private UserJackpotStateDto _userJackpotState;
        private UserJackpotStateDto _prevUserJackpotState;
        private JackpotStateResponse _prevJackPotStateResponse;

        /// <summary>
        /// Prize shown to listeners; UpdateInner recomputes it on each frame while an active
        /// jackpot is inside its rise window.
        /// </summary>
        private double _currentPrize;
        /// <summary>
        /// Set while a state request is awaited, so frame ticks arriving in the meantime do not
        /// start a second request.
        /// </summary>
        private bool _executingRequest;
        private bool _isPaused;

        /// <summary>
        /// Seconds between polls made from the frame update.
        /// </summary>
        private int _getJackpotRequestDelay;
        /// <summary>
        /// Milliseconds; it is sent with each state request and also sets the length of the
        /// prize-rise window.
        /// </summary>
        private int _getJackpotRequestInterval;
        private DateTime _nextRequestTime;
        /// <summary>
        /// End of the current prize-rise window, set each time an active response arrives.
        /// </summary>
        private DateTime _nextIntervalTime;

        public double CurrentPrize
        {
            get
            {
                return _currentPrize;
            }
        }

        public JackpotStateResponse JackpotState
        {
            get
            {
                lock (_requestLock)
                {
                    // Only an active jackpot is exposed; otherwise callers get null.
                    return _activeJackpot.IsActive() ? _activeJackpot : null;
                }
            }
        }

        public UserJackpotStateDto UserJackpotState
        {
            get
            {
                return _userJackpotState;
            }
        }

        /// <summary>
        /// The empty starting handlers let these events be raised without a null check.
        /// </summary>
        public event Action<UserJackpotStateDto> UserJackpotStateChanged = b => { };
        public event Action<JackpotStateResponse> JackpotStateChanged = b => { };
        public event Action<double> JackpotPrizeChanged = b => { };

        public DateTime LastRefresh { get; private set; }

        public JackpotManager(ISlotsApiService slotsApiService, IClientProperties clientProperties,
            IConnectionTypeProvider connectionTypeProvider, IAuthState authState, IToastShower toastShower,
            IUserInfoHolder userInfoHolder, IUserAvatarProvider userAvatarProvider,
            IAppResumeWatcher appResumeWatcher, GameTimerPulser gameTimerPulser)
        {
            _slotsApiService = slotsApiService;
            _clientProperties = clientProperties;
            _connectionTypeProvider = connectionTypeProvider;
            _authState = authState;
            _toastShower = toastShower;
            _userInfoHolder = userInfoHolder;
            _userAvatarProvider = userAvatarProvider;
            _appResumeWatcher = appResumeWatcher;
            _gameTimerPulser = gameTimerPulser;
            LastRefresh = DateTime.MinValue;

            // This registration lets pause and resume callbacks drive _isPaused; Dispose removes
            // it.
            _appResumeWatcher.RegisterListener(this);
        }

        public async Task Initialize()
        {
            if (_clientProperties.Get("features.jackpot.enabled", false))
            {
                // The defaults are 60 and 70 seconds. The interval is stored in milliseconds, so
                // the default becomes 70000.
                _getJackpotRequestDelay = _clientProperties.Get("jackpot.getStateRequestDelay", 60);
                _getJackpotRequestInterval = _clientProperties.Get("jackpot.getStateRequestInterval", 70) * 1000;

                // Makes the first frame tick after this call eligible to poll at once.
                _nextRequestTime = DateTime.UtcNow;

                _gameTimerPulser.FramePulse.FramePulsate -= Update; // чтобы не накладывалось несколько обновлений при переходе со скриминга в лобби
                _gameTimerPulser.FramePulse.FramePulsate += Update;

                await DoRequest().ConfigureAwait(false);
            }
            else
            {
                _gameTimerPulser.FramePulse.FramePulsate -= Update;
            }
            // Raised in both branches so listeners get the current state, which is null when no
            // active jackpot is held.
            JackpotStateChanged(JackpotState);
        }

        private async void Update(float dt)
        {
            await UpdateInner().ConfigureAwait(false);
        }

        private async Task UpdateInner()
        {
            if (!_isPaused && DateTime.UtcNow >= _nextRequestTime)
            {
                // The next poll time moves forward before the await, so ticks during the request
                // fail this check.
                _nextRequestTime = DateTime.UtcNow.AddSeconds(_getJackpotRequestDelay);
                await DoRequest().ConfigureAwait(false);
            }

            lock (_requestLock)
            {
                // Once the window has passed, the prize stays fixed until the next active response
                // opens a new window.
                if (_activeJackpot.IsActive() && _nextIntervalTime > DateTime.UtcNow)
                {
                    var secondsLeftTillNextRequest = _nextIntervalTime - DateTime.UtcNow;
                    // Example with the 70000 ms default: 17500 ms left gives a progress of 25 and
                    // a rise fraction of 0.75. With a server delta of 400, that adds 300 to the
                    // server prize, so the shown prize climbs in a straight line toward
                    // CurrentPrize plus the delta.
                    var currentProgressByTime = (secondsLeftTillNextRequest.TotalMilliseconds / _getJackpotRequestInterval) * 100;
                    var prizeRisePersantage = (100 - currentProgressByTime) / 100;
                    var currentRegisterServerRise = _activeJackpot.RequestedIntervalDelta ?? 0;
                    var risedPrize = prizeRisePersantage * currentRegisterServerRise;

                    _currentPrize = (_activeJackpot.CurrentPrize ?? 0) + risedPrize;
                    JackpotPrizeChanged(_currentPrize);
                }
            }
        }

        private async Task DoRequest()
        {
            // No request is sent while the connection type is unknown, after logout, or while
            // another request is still pending.
            if (_connectionTypeProvider.ConnectionType == ConnectionType.Unknown)
            {
                return;
            }

            if (_authState.IsLogouted())
            {
                return;
            }

            if (_executingRequest) return;

            try
            {
                _executingRequest = true;
                var jackpotStateResponse = await _slotsApiService
                    .GetJackpotState(_getJackpotRequestInterval)
                    .ConfigureAwait(false);

                lock (_requestLock)
                {
                    // An active response replaces the stored jackpot and opens a new rise window;
                    // an inactive or missing response clears it through Stop.
                    if (jackpotStateResponse.IsActive())
                    {
                        _activeJackpot = jackpotStateResponse;
                        _nextIntervalTime = DateTime.UtcNow.AddMilliseconds(_getJackpotRequestInterval);
                        JackpotStateChanged(jackpotStateResponse);
                    }
                    else
                    {
                        Stop();
                    }
                    
                    if (jackpotStateResponse != null && _prevJackPotStateResponse != null)
                    {
                        // A toast about someone else's win appears when the previous stored
                        // response was in progress, this one is completed, and the winner's social
                        // id differs from the current user's.
                        if (_prevJackPotStateResponse.Status == EnumEx.GetDescription(JackpotStatus.InProgress) &&
                            jackpotStateResponse.Status == EnumEx.GetDescription(JackpotStatus.Completed) &&
                            jackpotStateResponse.WinnerSocialId != _userInfoHolder.User.SocialId)
                        {
                            _toastShower.QueryToast(new JackpotWonToast(_userAvatarProvider, jackpotStateResponse));
                        }
                    }

                    // This stores the active jackpot, not the raw response, so after Stop it is
                    // null and the next response cannot trigger the win toast.
                    _prevJackPotStateResponse = _activeJackpot;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed; the finally block still clears the pending
                // flag, so a later tick can poll again.
                Log.Error("GetJackpotState requestfailed", ex);
            }
            finally
            {
                _executingRequest = false;
            }
        }


        public void UpdateUserJackpotState(UserJackpotStateDto jackpotInfo)
        {
            lock (_requestLock)
            {
                // User state is kept only while a jackpot is active; otherwise it is cleared and
                // no event is raised.
                if (_activeJackpot.IsActive())
                {
                    _userJackpotState = jackpotInfo;
                    _activeJackpot.UserJackpotState = jackpotInfo;

                    if (_userJackpotState != null && _prevUserJackpotState != null)
                    {
                        // The joined toast fires only when the state changes from not entered to
                        // entered, with a null HasEntered counting as false. The first state
                        // received cannot fire it, because the previous state is still null.
                        if ((_userJackpotState.HasEntered ?? false) && !(_prevUserJackpotState.HasEntered ?? false))
                        {
                            _toastShower.QueryToast(new JackpotJoinedToast());
                        }
                    }

                    UserJackpotStateChanged(jackpotInfo);

                    // A null user state ends the active jackpot, but only after the change event
                    // has been raised with that null.
                    if (jackpotInfo == null)
                    {
                        Stop();
                    }

                    _prevUserJackpotState = _userJackpotState;
                }
                else
                {
                    _userJackpotState = null;
                }
            }
        }

        /// <summary>
        /// Both callers hold _requestLock, so listeners are notified with null while the lock is
        /// held.
        /// </summary>
        private void Stop()
        {
            _activeJackpot = null;
            JackpotStateChanged(null);
        }

        /// <summary>
        /// Resets the refresh time, unhooks the frame updates and drops the active jackpot; frame
        /// polling starts again only when Initialize hooks Update again.
        /// </summary>
        public void ResetData()
        {
            LastRefresh = DateTime.MinValue;
            _gameTimerPulser.FramePulse.FramePulsate -= Update;
            lock (_requestLock)
            {
                _activeJackpot = null;
            }
        }

        public void Dispose()
        {
            _appResumeWatcher.UnregisterListener(this);
        }

        public void OnPaused()
        {
            Log.Info("Paused");
            _isPaused = true;
        }

        public void OnPauseCancelled()
        {
            Log.Info("Pause cancelled");
            _isPaused = false;
        }

        /// <summary>
        /// When the feature is enabled, this runs one update pass before the finally block clears
        /// _isPaused. If OnPaused had set the flag, that pass only recomputes the prize, and
        /// polling waits for a later frame.
        /// </summary>
        public async Task OnAppResume()
        {
            Log.Info("AppResume");
            try
            {
                if (_clientProperties.Get("features.jackpot.enabled", false))
                {
                    await UpdateInner().ConfigureAwait(false);
                }
            }
            finally
            {
                Log.Info("Resumed");
                // Cleared even if the update pass throws.
                _isPaused = false;
            }
        }
    }
}
