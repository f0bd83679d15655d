/*
 * Holds the player's wheel state from the server and keeps it current. Refresh fetches the state.
 * PlayWheelOfWins and StartNextCycle replace it with server responses. The slot listener pushes
 * progress from spins through ProcessProgress. Each replacement stamps UpdateTime and raises
 * ProgressUpdate, and TimeToEnd counts down from that stamp. A timer, started when a fetched state
 * has time left, refreshes when the countdown runs out and then shows an end-of-promotion flow.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.WheelOfWins;
using Solrivex.Network.Services;
using MetroLog;
using Solrivex.Common.DownloadableResources;
using Solrivex.Features.Compensations.Initialization;

namespace Solrivex.FeaturePlugins.WheelOfWins.Services
{
    public class WheelOfWinsManager : IWheelOfWinsManager, IDisposable
    {
        #region Constructor

        private readonly IClientProperties _clientProperties;
        private readonly WheelOfWinsApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly WheelOfWinsSlotListener _slotListener;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly IContextHolder _contextHolder;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        
        /// <summary>
        /// Replaced as a whole and never changed in place by this class. Null means no active
        /// promotion or a disabled feature.
        /// </summary>
        public WheelOfWinsStateDTO State { get; private set; }
        /// <summary>
        /// A shallow copy: a new DTO whose reference-type properties, such as collections and
        /// RewardCompensation, still point at the same objects as State.
        /// </summary>
        public WheelOfWinsStateDTO StateCopy
        {
            get
            {
                if (State == null) return null;
                return
                    new WheelOfWinsStateDTO
                    {
                        Collectibles = State.Collectibles,
                        Cycle = State.Cycle,
                        Finished = State.Finished,
                        Goal = State.Goal,
                        HighRollerOnly = State.HighRollerOnly,
                        MachineIds = State.MachineIds,
                        PaidGame = State.PaidGame,
                        PaidMultiplier = State.PaidMultiplier,
                        PaymentOptionWrapper = State.PaymentOptionWrapper,
                        Progress = State.Progress,
                        Qb = State.Qb,
                        ResourceUrl = State.ResourceUrl,
                        RewardCompensation = State.RewardCompensation,
                        Rewarded = State.Rewarded,
                        SpinAttempts = State.SpinAttempts,
                        TimeToEnd = State.TimeToEnd,
                        TotalQualifyBet = State.TotalQualifyBet,
                        Wins = State.Wins
                    };
            }
        }
        /// <summary>
        /// Local time at which State was last set, used as the base of the TimeToEnd countdown.
        /// </summary>
        public DateTime UpdateTime { get; private set; }

        public bool FeatureEnabled => _clientProperties.Get(ClientPropertyEnabled, false);
        /// <summary>
        /// Needs the feature flag plus either a ready bundle or the download property. For example,
        /// flag true, bundle not ready and download property false gives false.
        /// </summary>
        public bool Enabled => FeatureEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded);
        public bool ResourceBundleShouldBeDownloaded => _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName(DownloadableBundleName), false);
        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady(DownloadableBundleName);
        private readonly object _syncLock = new object();
        
        public WheelOfWinsManager(IClientProperties clientProperties,
                                  WheelOfWinsApiService apiService,
                                  ISessionHolder sessionHolder,
                                  ISlotApiWatcher slotApiWatcher,
                                  IUserInfoHolder userInfoHolder,
                                  IFlowCoordinator flowCoordinator,
                                  AppPauseResumeAwareTimer endPromotionTimer,
                                  IDownloadableResourceManager downloadableResourceManager,
                                  IContextHolder contextHolder,
                                  IAuthorizationHolder authorizationHolder
        )
        {
            _clientProperties = clientProperties;
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _slotApiWatcher = slotApiWatcher;
            _userInfoHolder = userInfoHolder;
            _flowCoordinator = flowCoordinator;
            _downloadableResourceManager = downloadableResourceManager;
            _contextHolder = contextHolder;
            _authorizationHolder = authorizationHolder;
            // Subscribed here and removed again in Dispose.
            _downloadableResourceManager.BundleReady += OnBundleReady;
            
            _endPromotionTimer = endPromotionTimer;
            // Configured here but started only when a state with time left arrives in Refresh or
            // StartNextCycle. The tick handler stops it again.
            _endPromotionTimer.Setup(1000f, 1000f, EndPromotionTimerOnElapsedAsync, true);
            // A virtual call from the constructor, so an override runs before a subclass
            // constructor's own body has set its fields.
            _slotListener = CreateSlotListener();
            
            _slotApiWatcher.RegisterListener(_slotListener);
        }
        /// <summary>
        /// Virtual together with DownloadableBundleName, so a subclass can use its own property and
        /// bundle names.
        /// </summary>
        protected virtual string ClientPropertyEnabled => "features.wheelOfWins.enabled";
        protected virtual string DownloadableBundleName => "WheelOfWins";

        protected virtual WheelOfWinsSlotListener CreateSlotListener()
        {
            return new WheelOfWinsSlotListener(this);
        }

        /// <summary>
        /// The three request methods wrap the session token in a BaseRequest. They are virtual so a
        /// subclass can route the calls elsewhere.
        /// </summary>
        protected virtual Task<WheelOfWinsStateDTO> GetCurrentStateRequest(string session)
        {
            return _apiService.GetCurrentState(new BaseRequest { Session = session });
        }
        protected virtual Task<WheelOfWinsRewardDTO> PlayWheelOfWinsRequest(string session)
        {
            return _apiService.PlayWheelOfWins(new BaseRequest { Session = session });
        }
        protected virtual Task<WheelOfWinsStateDTO> StartNewCycleRequest(string session)
        {
            return _apiService.StartNextCycle(new BaseRequest { Session = session });
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Starts with an empty handler, so raising it without subscribers does not throw.
        /// </summary>
        public event Action ProgressUpdate = () => { };

        public async Task Refresh()
        {
            // When disabled or without an authorization key, State is cleared. ProgressUpdate
            // fires only if State was non-null, so repeated calls do not notify again.
            if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
            {
                if (State != null)
                {
                    State = null;
                    ProgressUpdate();
                }
                return;
            }
            try
            {
                // Because of ConfigureAwait(false), the rest of the method, including
                // ProgressUpdate, may run off the caller's synchronization context.
                WheelOfWinsStateDTO response = await GetCurrentStateRequest(_sessionHolder.SessionToken).ConfigureAwait(false);

                // A null response is stored too, which clears the state.
                State = response;
                UpdateTime = DateTime.Now;
                ProgressUpdate();
                // For example, a fresh state with TimeToEnd 5000 gives about 5 seconds left, so
                // the timer starts. Zero or missing time leaves it stopped.
                if (State != null && TimeToEnd.TotalMilliseconds > 0)
                {
                    _endPromotionTimer.Start();
                }
            }
            catch (NoInternetException)
            {
                
            }
            catch (ServerException e)
            {
                Log.Error("Error on refresh WheelOfWinsManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on refresh WheelOfWinsManager", e);
            }
        }
        
        /// <summary>
        /// Returns the server's reward, or null after any failure. In that case State is left
        /// unchanged, and callers must handle null.
        /// </summary>
        public async Task<WheelOfWinsRewardDTO> PlayWheelOfWins()
        {
            try
            {
                WheelOfWinsRewardDTO response = await PlayWheelOfWinsRequest(_sessionHolder.SessionToken).ConfigureAwait(false);
                State = response.State;
                UpdateTime = DateTime.Now;
                // Only the updated user is passed. The user info update is awaited before
                // ProgressUpdate fires.
                await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User, null, null, null, null, null).ConfigureAwait(false);
                ProgressUpdate();
                return response;
            }
            catch (NoInternetException)
            {

            }
            catch (ServerException e)
            {
                Log.Error("Error on PlayWheelOfWins WheelOfWinsManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on PlayWheelOfWins WheelOfWinsManager", e);
            }
            return null;
        }
        
        public async Task StartNextCycle()
        {
            try
            {
                WheelOfWinsStateDTO response = await StartNewCycleRequest(_sessionHolder.SessionToken).ConfigureAwait(false);
                // Awaited before State is stored, so a failure here leaves the old state in place,
                // because the exception is caught below.
                await _contextHolder.RootContext.StartOperation<InitCompensationsOperation>().ConfigureAwait(false);
                State = response;
                UpdateTime = DateTime.Now;
                ProgressUpdate();
                if (State != null && TimeToEnd.TotalMilliseconds > 0)
                {
                    _endPromotionTimer.Start();
                }
            }
            catch (NoInternetException)
            {

            }
            catch (ServerException e)
            {
                Log.Error("Error on StartNextCycle WheelOfWinsManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on StartNextCycle WheelOfWinsManager", e);
            }
        }

        #endregion
        
        private async Task EndPromotionTimerOnElapsedAsync()
        {
            try
            {
                // A tick acts only when the feature is enabled, the state has an end time, and the
                // countdown has reached zero or below. Earlier ticks do nothing.
                if (Enabled && State?.TimeToEnd.HasValue == true && TimeToEnd.TotalSeconds <= 0)
                {
                    // Stopped before refreshing, so the timer stays stopped unless the refresh
                    // brings a state with time left and restarts it.
                    _endPromotionTimer.Stop();
                    await Refresh().ConfigureAwait(false);
                    // The popup follows when the refresh removed the state, the state has no end
                    // time, or the time is still used up. A new state with time left suppresses
                    // it.
                    if (State?.TimeToEnd.HasValue != true || TimeToEnd.TotalSeconds <= 0)
                    {
                        ShowEndPromotionPopup().ConfigureAwait(false);
                    }
                }
            }
            catch (ServerException)
            {
            }
            catch (NoInternetException)
            {
            }
        }
        /// <summary>
        /// Queues the end-promotion flow after the currently running flow. If the coordinator does
        /// not accept the schedule, the flow is executed right away.
        /// </summary>
        public async Task ShowEndPromotionPopup()
        {
            FlowDescription flowDescription = new FlowDescription(EndPromotionAction, new[] { new FlowActionDescription(EndPromotionAction) });
            bool scheduled = _flowCoordinator.ScheduleAfterRunningFlow(flowDescription);
            if (!scheduled)
            {
                await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
            }
        }
        protected virtual string EndPromotionAction => "wheelOfWins_end_promotion";

        /// <summary>
        /// Refreshes only for this feature's bundle name. Refresh catches its own errors.
        /// </summary>
        private async void OnBundleReady(string bundleName)
        {
            if (bundleName == DownloadableBundleName)
            {
                await Refresh().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Remaining time is UpdateTime plus TimeToEnd milliseconds minus now. For a state set at
        /// time T with 60000, 45 seconds later this gives 15 seconds, and it turns negative after
        /// expiry. It is zero when there is no state or no positive TimeToEnd.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                WheelOfWinsStateDTO state = State;
                if (state?.TimeToEnd > 0)
                {
                    return UpdateTime.AddMilliseconds(state.TimeToEnd.GetValueOrDefault()) - DateTime.Now;
                }
                return TimeSpan.Zero;
            }
        }

        public void Dispose()
        {
            _endPromotionTimer?.Stop();
            _downloadableResourceManager.BundleReady -= OnBundleReady;
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        /// <summary>
        /// A null progress keeps the current state. Unlike Refresh, this never starts the end
        /// timer.
        /// </summary>
        public void ProcessProgress(WheelOfWinsStateDTO progress)
        {
            if (progress != null)
            {
                State = progress;
                UpdateTime = DateTime.Now;
                ProgressUpdate();
            }
        }
        
        public static string GameOpened = "WheelOfWinsGameOpened";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWinsManager");
    }
}
