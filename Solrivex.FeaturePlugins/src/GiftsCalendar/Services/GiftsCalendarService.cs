/*
 * Keeps the client's copy of the gifts calendar state: it fetches the state from the API, collects
 * rewards and raises InfoUpdated when the stored state changes. A timer set up with 1000 ms values
 * checks whether the server's time to day end has run out and then refreshes, if a trigger
 * property is on. Each API call stops that timer for the length of the request through a
 * disposable that restarts it. Whenever state or a reward result arrives, the coin rewards in each
 * reward list are merged into one entry. A disabled feature clears the stored state.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.GiftsCalendar;
using Solrivex.Network.Api.GiftsCalendar.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.FeaturePlugins.GiftsCalendar.Services
{
    internal class GiftsCalendarService : IGiftsCalendarService, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GiftsCalendarService>();

        private readonly IClientProperties _clientProperties;
        private readonly GiftsCalendarApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IDownloadableResourceManager _downloadableResourceManager;

        /// <summary>
        /// Guards the paired assignment of State and _updateTime.
        /// </summary>
        private readonly object _syncLock = new object();
        private readonly AppPauseResumeAwareTimer _refreshTimer;
        private readonly IAuthorizationHolder _authorizationHolder;

        /// <summary>
        /// Local time at which the current State was received. TimeToDayEnd counts from here,
        /// because the server's remaining time is relative to the fetch.
        /// </summary>
        private DateTime _updateTime = DateTime.MinValue;

        /// <summary>
        /// Starts with an empty handler so the event can be raised without a null check.
        /// </summary>
        public event Action InfoUpdated = () => { };

        /// <summary>
        /// Read from client properties on every access; false when the property is absent.
        /// </summary>
        public bool Enabled => _clientProperties.Get("features.giftsCalendar.enabled", false);

        public bool ResourcesReady => _downloadableResourceManager.IsBundleReady("DailyBonusCalendar");

        /// <summary>
        /// Adds the server's remaining milliseconds to the fetch time to get the day's end, then
        /// subtracts now. Example: fetched at 10:00:00 with 3,600,000 ms, it returns 30 minutes at
        /// 10:30:00 and goes negative after 11:00:00. It returns zero when the feature is off, no
        /// state is held, or the value is missing or not positive.
        /// </summary>
        private TimeSpan TimeToDayEnd
        {
            get
            {
                return !Enabled ? TimeSpan.Zero : State != null && State.TimeToDayEnd.GetValueOrDefault() > 0
                    ? (_updateTime.AddMilliseconds(State.TimeToDayEnd.GetValueOrDefault()) - DateTime.Now)
                    : TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Setting State merges coin rewards in place, but only in the reward lists of prizes
        /// marked Rewarded. Setting null skips the merging.
        /// </summary>
        public GiftsCalendarStateDto State
        {
            get => _state;
            set
            {
                _state = value;

                if (_state?.ConsecutivePrizes != null)
                {
                    foreach (var consecutivePrize in _state.ConsecutivePrizes)
                    {
                        if (consecutivePrize != null && consecutivePrize.Rewarded.GetValueOrDefault())
                        {
                            JoinCoinsRewards(consecutivePrize.Rewards);
                        }
                    }
                }

                if (_state?.NonConsecutivePrizes != null)
                {
                    foreach (var nonConsecutivePrize in _state.NonConsecutivePrizes)
                    {
                        if (nonConsecutivePrize != null && nonConsecutivePrize.Rewarded.GetValueOrDefault())
                        {
                            JoinCoinsRewards(nonConsecutivePrize.Rewards);
                        }
                    }
                }
            }
        }

        private GiftsCalendarStateDto _state;


        public GiftsCalendarService(
            IClientProperties clientProperties,
            GiftsCalendarApiService apiService,
            ISessionHolder sessionHolder,
            AppPauseResumeAwareTimer refreshTimer,
            IDownloadableResourceManager downloadableResourceManager,
            IAuthorizationHolder authorizationHolder)
        {
            _clientProperties = clientProperties;
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _refreshTimer = refreshTimer;
            _downloadableResourceManager = downloadableResourceManager;
            _authorizationHolder = authorizationHolder;

            // Registers OnRefreshTimerElapsed as the timer callback, so the day-end check runs at
            // the 1000 ms granularity given here.
            _refreshTimer.Setup(1000, 1000, OnRefreshTimerElapsed, true);
        }

        /// <summary>
        /// Refreshes only when the feature is on, TimeToDayEnd is zero or below and either trigger
        /// property is set. While no state is held, TimeToDayEnd is zero, so each tick asks for a
        /// refresh.
        /// </summary>
        private async Task OnRefreshTimerElapsed()
        {
            if (Enabled)
            {
                if (TimeToDayEnd.TotalSeconds <= 0)
                {
                    var hasTriggers = _clientProperties.Get("giftsCalendar.triggerOnLevelUp", false) ||
                                      _clientProperties.Get("giftsCalendar.triggerOnBackToLobby", false);

                    if (hasTriggers)
                    {
                        await Refresh().ConfigureAwait(false);
                    }
                }
            }
        }

        /// <summary>
        /// Stops the timer and returns a disposable that starts it again. In a using block the
        /// timer restarts even when the request throws.
        /// </summary>
        private IDisposable SuspendTimer()
        {
            _refreshTimer.Stop();
            return new DisposeAction(ResumeTimer);
        }

        private void ResumeTimer()
        {
            _refreshTimer.Start();
        }

        /// <summary>
        /// With the feature off or no authorization key, the state is cleared. InfoUpdated is
        /// raised only if there was a state to clear, so repeated calls stay silent.
        /// </summary>
        public async Task Refresh()
        {
            if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
            {
                if (State != null)
                {
                    State = null;
                    InfoUpdated();
                }

                return;
            }

            try
            {
                // Handled exceptions leave the previous State untouched; exceptions of any other
                // type propagate to the caller.
                using (SuspendTimer())
                {
                    var response = await _apiService.GetCurrentState(new BaseRequest()
                    {
                        Session = _sessionHolder.SessionToken
                    }).ConfigureAwait(false);

                    // The state and its fetch time are set together, so TimeToDayEnd is measured
                    // from the moment this response arrived.
                    lock (_syncLock)
                    {
                        State = response;
                        _updateTime = DateTime.Now;
                    }

                    // Raised outside the lock. After ConfigureAwait(false), handlers may run on a
                    // thread-pool thread.
                    InfoUpdated();
                }
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException ||
                                      e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on refresh Daily Bonus Calendar State", e);
            }
        }

        /// <summary>
        /// Unlike CollectRewardWithState, this neither updates State nor raises InfoUpdated. It
        /// merges coins in the returned reward lists and returns null when the feature is off or a
        /// handled exception occurs.
        /// </summary>
        public async Task<GiftsCalendarCollectedRewardsDto> CollectReward()
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    InfoUpdated();
                }

                return null;
            }

            try
            {
                using (SuspendTimer())
                {
                    var response = await _apiService.CollectReward(new BaseRequest()
                    {
                        Session = _sessionHolder.SessionToken
                    }).ConfigureAwait(false);

                    if (response?.ConsecutiveReward?.Rewards != null)
                    {
                        JoinCoinsRewards(response.ConsecutiveReward.Rewards);
                    }

                    if (response?.NonConsecutiveReward?.Rewards != null)
                    {
                        JoinCoinsRewards(response.NonConsecutiveReward.Rewards);
                    }

                    return response;
                }
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException ||
                                      e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on Collect Daily Bonus Calendar reward", e);
            }

            return null;
        }

        /// <summary>
        /// Stores the returned state, which merges the rewarded prizes through the State setter. It
        /// then merges the two collected reward lists, raises InfoUpdated and returns only the
        /// rewards part.
        /// </summary>
        public async Task<GiftsCalendarCollectedRewardsDto> CollectRewardWithState()
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    InfoUpdated();
                }

                return null;
            }

            try
            {
                using (SuspendTimer())
                {
                    var response = await _apiService.CollectRewardWithState(new BaseRequest()
                    {
                        Session = _sessionHolder.SessionToken
                    }).ConfigureAwait(false);

                    lock (_syncLock)
                    {
                        State = response.State;
                        _updateTime = DateTime.Now;
                    }

                    if (response.Rewards?.ConsecutiveReward?.Rewards != null)
                    {
                        JoinCoinsRewards(response.Rewards.ConsecutiveReward.Rewards);
                    }

                    if (response.Rewards?.NonConsecutiveReward?.Rewards != null)
                    {
                        JoinCoinsRewards(response.Rewards.NonConsecutiveReward.Rewards);
                    }

                    InfoUpdated();

                    return response.Rewards;
                }
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException ||
                                      e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on Collect Daily Bonus Calendar reward", e);
            }

            return null;
        }

        /// <summary>
        /// For each coin reward at index i, folds every later coin reward into it and removes them,
        /// leaving other reward types in their order. Example: [COINS_PRIZE 100, item, COINS_PRIZE
        /// 50, no-currency 20]. With i = 0, j = 3 adds 20 (sum 120) and removes it, j = 2 adds 50
        /// (sum 170) and removes it, and j = 1 is skipped. The result is [COINS_PRIZE 170, item].
        /// </summary>
        private void JoinCoinsRewards(System.Collections.Generic.List<GiftsCalendarRewardDto> rewards)
        {
            if (rewards == null) return;

            for (int i = 0; i < rewards.Count; i++)
            {
                var reward = rewards[i];

                // Проверка на то, что обрабатываемая награда содержит какие то монетки для суммирования
                if (!IsCoinsReward(reward))
                {
                    continue;
                }

                // Идем с конца списка, чтобы при удалении элементов индекс не смещался
                for (int j = rewards.Count - 1; j > i; j--)
                {
                    var nextReward = rewards[j];

                    // Если из за ошибки конфига среди наград с монетами есть другие типы наград - их не трогаем
                    if (!IsCoinsReward(nextReward))
                    {
                        continue;
                    }

                    // The entry that absorbs others may have counted as coins only because its
                    // Currency is null, so it is relabelled COINS_PRIZE once something is merged
                    // into it.
                    reward.RewardType = "COINS_PRIZE";
                    reward.CoinsPrize = reward.CoinsPrize.GetValueOrDefault() +
                                        nextReward.CoinsPrize.GetValueOrDefault();

                    rewards.RemoveAt(j);
                }
            }
        }

        /// <summary>
        /// A reward counts as coins if its type is COINS_PRIZE or if it has no currency, whatever
        /// its type.
        /// </summary>
        private bool IsCoinsReward(GiftsCalendarRewardDto reward)
        {
            return reward.RewardType == "COINS_PRIZE" || reward.Currency == null;
        }

        /// <summary>
        /// Stops the timer before disposing it.
        /// </summary>
        public void Dispose()
        {
            _refreshTimer?.Stop();
            _refreshTimer?.Dispose();
        }
    }
}
