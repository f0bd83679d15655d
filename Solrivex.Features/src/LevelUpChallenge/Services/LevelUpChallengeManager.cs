/*
 * Keeps the client's copy of the level-up challenge state in step with the server and derives
 * countdowns from it. Refresh and PostponeBonus replace State, UpdateTime and UserId together
 * under a shared lock. The countdown properties add the server's millisecond values to UpdateTime,
 * so those values and that time must come from the same response. A nested listener registered
 * with the slot API watcher pushes progress from spin results into State, a timer re-fetches state
 * once a postponed bonus window has run out, and a bundle-ready handler refreshes when the
 * feature's bundle arrives.
 */
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Levelup;
using Solrivex.Network.Api.Levelup.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using MetroLog;
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Network.Api;

namespace Solrivex.Features.LevelUpChallenge.Services
{
    public class LevelUpChallengeManager : ILevelUpChallengeManager, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpChallengeManager");
        /// <summary>
        /// Guards State, UpdateTime and UserId. Refresh takes it before and after its network call
        /// but not across the await, since C# forbids await inside a lock block.
        /// </summary>
        private readonly object _syncLock = new object();

        private readonly LevelupApiService _apiService;
        private readonly IClientProperties _clientProperties;
        private readonly ISessionHolder _sessionHolder;
        private readonly IAuthorizationHolder _authorizatinoHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly ITopButtonsProvider _topButtonsProvider;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly LevelUpChallengeListener _listener;

        /// <summary>
        /// Each event starts with an empty handler, so raising it with no subscribers does not hit
        /// a null delegate.
        /// </summary>
        public event Action ChallengeTriggered = () => { };

        public event Action OneLevelLeft = () => { };

        public event Action HalfGoalProgress = () => { };

        public DateTime UpdateTime { get; private set; }

        public LevelUpChallengeStateDTO State { get; private set; }

        public LevelUpChallengeProgressDTO Progress { get; set; }

        public string UserId { get; private set; }

        /// <summary>
        /// Reads the feature switch from client properties; it is false when the property is
        /// absent.
        /// </summary>
        public bool FeatureCheckerEnabled => _clientProperties.Get("features.levelUpChallenge.enabled", false);

        /// <summary>
        /// The feature is on only when the switch is set and the bundle is either ready or
        /// configured to download. For example, switch true, bundle not ready and download flag
        /// false gives false.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded);

        public bool ResourceBundleShouldBeDownloaded =>
            _clientProperties.Get(
                WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("LevelUpChallenge"), false);

        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("LevelUpChallenge");

        public LevelUpChallengeManager(
            LevelupApiService apiService,
            IClientProperties clientProperties,
            ISessionHolder sessionHolder,
            IAuthorizationHolder authorizatinoHolder,
            ISlotApiWatcher slotApiWatcher,
            IUserInfoHolder userInfoHolder,
            AppPauseResumeAwareTimer timer,
            ITopButtonsProvider topButtonsProvider,
            IDownloadableResourceManager downloadableResourceManager)
        {
            _apiService = apiService;
            _clientProperties = clientProperties;
            _sessionHolder = sessionHolder;
            _authorizatinoHolder = authorizatinoHolder;
            _slotApiWatcher = slotApiWatcher;
            _userInfoHolder = userInfoHolder;
            _timer = timer;
            _topButtonsProvider = topButtonsProvider;
            _downloadableResourceManager = downloadableResourceManager;

            // Enabled can depend on the bundle being ready, so its arrival triggers a refresh
            // through OnBundleReady.
            _downloadableResourceManager.BundleReady += OnBundleReady;

            // The listener keeps a reference to this manager and, once registered, routes spin
            // results into UpdateProgress.
            _listener = new LevelUpChallengeListener(this);

            _slotApiWatcher.RegisterListener(_listener);

            _timer.Setup(1000,
                1000,
                OnTimerElapsed,
                true);
        }


        /// <summary>
        /// Runs on each timer tick and does work only after a postponed bonus's window has passed.
        /// For example, BonusTimeToEnd of 60000 fetched at time T makes TimeToBonusEnd negative
        /// after T + 60 s. Then the state is re-fetched and the inbox shown.
        /// </summary>
        private async Task OnTimerElapsed()
        {
            if (!Enabled || State == null)
            {
                return;
            }

            var postponed = State.IsBonusPostponed.GetValueOrDefault();
            if (postponed && TimeToBonusEnd.TotalMilliseconds < 0)
            {
                await Refresh().ConfigureAwait(false);
                // TopButtons may be null; then only the refresh happens.
                _topButtonsProvider.TopButtons?.DisplayInbox();
            }
        }

        /// <summary>
        /// With the feature off or no authorization key, it clears any state and raises
        /// ChallengeTriggered so subscribers re-evaluate. The event fires only when a state was
        /// actually removed. Otherwise it fetches the state from the server.
        /// </summary>
        public async Task Refresh()
        {
            lock (_syncLock)
            {
                if (!Enabled || _authorizatinoHolder.GetAuthorizationKey() == null)
                {
                    if (State != null)
                    {
                        State = null;
                        ChallengeTriggered();
                    }

                    return;
                }
            }

            // Failed fetches leave the previous State in place. No-internet is ignored silently,
            // server and parse errors are logged, and any other exception reaches the caller.
            try
            {
                var request = new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                };
                var response = await _apiService.GetState(request).ConfigureAwait(false);

                // UpdateTime marks when the response arrived and anchors the relative TimeToEnd
                // and BonusTimeToEnd values, so it is replaced together with State.
                lock (_syncLock)
                {
                    State = response;
                    UpdateTime = DateTime.Now;
                    UserId = _authorizatinoHolder.UserId;
                }
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on refresh LevelUpChallengeManager", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on refresh LevelUpChallengeManager", e);
            }
        }

        /// <summary>
        /// Posts the postpone request and stores the returned state exactly as Refresh does, with
        /// the same error handling. It returns early when disabled but, unlike Refresh, does not
        /// check the authorization key.
        /// </summary>
        public async Task PostponeBonus()
        {
            if (!Enabled)
            {
                return;
            }

            try
            {
                var request = new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                };
                var response = await _apiService.PostponeBonus(request).ConfigureAwait(false);

                lock (_syncLock)
                {
                    State = response;
                    UpdateTime = DateTime.Now;
                    UserId = _authorizatinoHolder.UserId;
                }
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on postpone LevelUpChallenge Bonus", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on postpone LevelUpChallenge Bonus", e);
            }
        }

        /// <summary>
        /// Checks neither Enabled nor catches errors, so exceptions reach the caller; State is left
        /// as it is.
        /// </summary>
        public async Task<LevelUpBonusInfoDTO> StartBonus()
        {
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };
            var response = await _apiService.StartBonus(request).ConfigureAwait(false);
            
            return response;
        }

        /// <summary>
        /// Plays the bonus and passes the updated user from the response to the user info holder
        /// before returning. State is not changed here.
        /// </summary>
        public async Task<LevelUpBonusResultDTO> PlayBonus()
        {
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };
            var response = await _apiService.PlayBonus(request).ConfigureAwait(false);

            // Dereferences response.UpdatedUser, so the response must carry it.
            await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// State is set to null only after the server call returns, so a failing call keeps it.
        /// This is done without the lock and without raising ChallengeTriggered.
        /// </summary>
        public async Task DeleteState()
        {
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };
            await _apiService.DeleteState(request).ConfigureAwait(false);

            State = null;
        }

        /// <summary>
        /// Handles the downloader's BundleReady event; bundles with other names are ignored.
        /// </summary>
        private async void OnBundleReady(string bundleName)
        {
            if (bundleName == "LevelUpChallenge")
            {
                await Refresh().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Stores the latest progress and mirrors its level count into State.Progress, so the
        /// panel's levels-left figure moves between fetches. When State exists, progress must be
        /// non-null. Nothing happens while disabled.
        /// </summary>
        public void UpdateProgress(LevelUpChallengeProgressDTO progress)
        {
            if (!Enabled)
            {
                return;
            }

            Progress = progress;

            if (State != null)
            {
                State.Progress = Progress.Progress;
            }
        }

        public void Dispose()
        {
            _slotApiWatcher.UnregisterListener(_listener);
            _timer?.Dispose();
        }

        /// <summary>
        /// Remaining challenge time is the server's TimeToEnd in milliseconds, counted from
        /// UpdateTime. For example, 90000 fetched at T and read at T + 30 s gives 60 s, and the
        /// value goes negative after expiry. It is zero when there is no state or the server value
        /// is missing, zero or negative.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                // Reads State once so the null check and the use see the same object even if a
                // refresh replaces it meanwhile.
                var localState = State;

                if (localState == null || !(localState.TimeToEnd.GetValueOrDefault() > 0))
                {
                    return TimeSpan.Zero;
                }

                return UpdateTime.AddMilliseconds(localState.TimeToEnd.GetValueOrDefault()) - DateTime.Now;
            }
        }

        /// <summary>
        /// Zero when disabled or when there is no completed-but-unrewarded state. Otherwise it is
        /// BonusTimeToEnd milliseconds from UpdateTime minus now, which goes negative once passed;
        /// OnTimerElapsed polls for that. A missing BonusTimeToEnd counts as 0, giving zero or
        /// less.
        /// </summary>
        public TimeSpan TimeToBonusEnd
        {
            get
            {
                if (!Enabled)
                {
                    return TimeSpan.Zero;
                }

                var localState = State;

                if (localState == null || !localState.Completed.GetValueOrDefault() ||
                    localState.Rewarded.GetValueOrDefault())
                {
                    return TimeSpan.Zero;
                }

                return UpdateTime.AddMilliseconds(localState.BonusTimeToEnd.GetValueOrDefault()) - DateTime.Now;
            }
        }
        
        /// <summary>
        /// These three methods only raise their events; callers use them to notify UI subscribers.
        /// </summary>
        public void SendLastLevelEvent()
        {
            OneLevelLeft();
        }

        public void TriggerChallenge()
        {
            ChallengeTriggered();
        }

        public void SendHalfGoalProgressEvent()
        {
            HalfGoalProgress();
        }

        public bool DrawDisabled { get; set; }

        #region LevelUpChallenge listener

        /// <summary>
        /// Forwards LevelUpChallengeProgress from normal, tutorial and modular spin results to
        /// UpdateProgress. Null results, results without progress, and a disabled feature are
        /// skipped.
        /// </summary>
        private class LevelUpChallengeListener : SlotsApiListenerBase
        {
            private readonly LevelUpChallengeManager _service;

            public LevelUpChallengeListener(LevelUpChallengeManager service)
            {
                _service = service;
            }

            public override async Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                // Base handling runs first, before the progress is examined.
                await base.OnSpin(request, result).ConfigureAwait(false);

                if (!_service.Enabled || result == null || result.LevelUpChallengeProgress == null)
                {
                    return;
                }

                _service.UpdateProgress(result.LevelUpChallengeProgress);
            }

            public override async Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                await base.OnTutorialSpin(request, result).ConfigureAwait(false);

                if (!_service.Enabled || result == null || result.LevelUpChallengeProgress == null)
                {
                    return;
                }

                _service.UpdateProgress(result.LevelUpChallengeProgress);
            }

            public override async Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                await base.OnModularSpin(request, result).ConfigureAwait(false);

                if (!_service.Enabled || result == null || result.LevelUpChallengeProgress == null)
                {
                    return;
                }

                _service.UpdateProgress(result.LevelUpChallengeProgress);
            }
        }

        #endregion
    }
}
