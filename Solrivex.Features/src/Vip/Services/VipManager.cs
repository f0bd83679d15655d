/*
 * Holds the latest user tier info and keeps it current. A single timer is scheduled for the
 * earlier of a configured polling interval and the soonest promotion end. Each timer firing, app
 * resume or forced request fetches the info again from the VIP service. After a refresh, a change
 * in tier, current benefits or promotions triggers a balance refresh. The class also keeps
 * per-user VIP markers (welcome shown, last tier, last shown points) in a settings store keyed by
 * user id. Initialize must run first; until then the tier info is null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;

namespace Solrivex.Features.Vip.Services
{
    public class VipManager : IVipManager, IUserTierInfo, IUserSafeUpdateListener, IAppResumeListener
    {
        private const string RewardShownOnce = "reward_shown_once";
        private const string LastTierKey = "last_tier";
        private const string TierRewardSection = "tier_reward";
        /// <summary>
        /// Combined with the user id to select a separate settings store for each user.
        /// </summary>
        private const string VipPrefix = "VIP_";
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VipManager");
        
        private readonly ISettingsManager _settingsManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IUserUpdateWatcher _userUpdateWatcher;
        private readonly Lazy<IBalanceRefreshService> _balanceRefresh;
        private readonly Lazy<IVipService> _vipService;
        private readonly IAppResumeWatcher _appResumeWatcher;
        private readonly Lazy<IAuthState> _authState;
        
        /// <summary>
        /// Replaced as a whole on each fetch and never changed in place, so a reader that takes a
        /// local copy sees one consistent response.
        /// </summary>
        private UserTierInfoResponse _tierInfo;

        private GameTimer _timer;
        /// <summary>
        /// Guards creating and replacing _timer.
        /// </summary>
        private readonly object _syncLock = new object();

        /// <summary>
        /// Registers for app resume right away, while the user-update listener is registered only
        /// in Initialize.
        /// </summary>
        public VipManager(ISettingsManager settingsManager, IUserInfoHolder userInfoHolder,
            IClientProperties clientProperties, IUserUpdateWatcher userUpdateWatcher,
            Lazy<IBalanceRefreshService> balanceRefresh, Lazy<IVipService> vipService,
            Lazy<IAuthState> authState, IAppResumeWatcher appResumeWatcher)
        {
            _settingsManager = settingsManager;
            _userInfoHolder = userInfoHolder;
            _clientProperties = clientProperties;
            _userUpdateWatcher = userUpdateWatcher;
            _balanceRefresh = balanceRefresh;

            _vipService = vipService;
            _appResumeWatcher = appResumeWatcher;
            _authState = authState;
            _appResumeWatcher.RegisterListener(this);
        }

        /// <summary>
        /// Stopping on pause means no refresh fires in the background. OnPauseCancelled schedules
        /// the timer again.
        /// </summary>
        public void OnPaused()
        {
            StopUpdateTimer();
        }
        
        public void OnPauseCancelled()
        {
            StartUpdateTimerIfNeeded();
        }
        
        /// <summary>
        /// The info is stored first because timer scheduling reads its promotions and UpdateTime.
        /// </summary>
        public void Initialize(UserTierInfoResponse tierInfo)
        {
            UpdateTierInfo(tierInfo);

            _userUpdateWatcher.RegisterListener(this);

            StartUpdateTimerIfNeeded();
        }

        /// <summary>
        /// UpdateTime records when this response arrived, and each promotion's TimeToEnd is
        /// measured from it.
        /// </summary>
        private void UpdateTierInfo(UserTierInfoResponse tierInfo)
        {
            _tierInfo = tierInfo;
            
            UpdateTime = DateTime.Now;
        }
        
        private void StopUpdateTimer()
        {
            lock (_syncLock)
            {
                InnerStopTimer();
            }
        }

        /// <summary>
        /// Stops any existing timer first, so at most one is live, then targets the earlier of the
        /// two times. For example, with polling enabled at 60 s and a promotion ending 20 s after
        /// UpdateTime, the timer fires at 20 s. No timer starts when both times are MaxValue or the
        /// earlier one is already past.
        /// </summary>
        private void StartUpdateTimerIfNeeded()
        {
            StopUpdateTimer();
            
            DateTime updateTimeByUpdateRate = GetUpdateTimeByUpdateRate();
            DateTime updateTimeByPromotions = GetUpdateTimeByPromotions();
            DateTime earliestUpdateTime = updateTimeByUpdateRate > updateTimeByPromotions
                ? updateTimeByPromotions
                : updateTimeByUpdateRate;
            
            if (earliestUpdateTime != DateTime.MaxValue && earliestUpdateTime > DateTime.Now)
            {
                lock (_syncLock)
                {
                    // Stopped again inside the lock in case another caller created a timer after
                    // the first stop.
                    InnerStopTimer();
                    
                    float duration = (float) (earliestUpdateTime - DateTime.Now).TotalMilliseconds;
                    // Durations shorter than 500 ms are raised to 500. For example, 100 ms becomes
                    // 500.
                    _timer = new GameTimer(Math.Max(duration, 500), GameTimer.TimerMode.OnlyOnce);
                    _timer.Elapsed += OnUpdateTimerElapsed;
                    _timer.Start();
                }
            }
        }

        /// <summary>
        /// Takes the minimum of UpdateTime plus each promotion's TimeToEnd in milliseconds. A
        /// missing TimeToEnd counts as 0, which yields UpdateTime itself.
        /// </summary>
        private DateTime GetUpdateTimeByPromotions()
        {
            UserTierInfoResponse tierInfo = _tierInfo;
            
            if (tierInfo?.Promotions == null || tierInfo.Promotions.Count == 0)
            {
                return DateTime.MaxValue;
            }
            
            return tierInfo.Promotions.Min(promo => UpdateTime.AddMilliseconds(promo.TimeToEnd ?? 0));
        }

        /// <summary>
        /// Polling is off by default. When it is enabled, the rate is in seconds and defaults to
        /// 60.
        /// </summary>
        private DateTime GetUpdateTimeByUpdateRate()
        {
            if (_clientProperties.Get("vip.infoUpdate.enabled", false))
            {
                return DateTime.Now.AddSeconds(_clientProperties.Get("vip.infoUpdate.rate", 60));
            }
            else
            {
                return DateTime.MaxValue;
            }
        }

        /// <summary>
        /// The handler is detached before Stop so this timer no longer calls back. StopUpdateTimer
        /// wraps this call in _syncLock.
        /// </summary>
        private void InnerStopTimer()
        {
            if (_timer != null)
            {
                _timer.Elapsed -= OnUpdateTimerElapsed;
                _timer.Stop();
                _timer = null;
            }
        }

        /// <summary>
        /// When the user is logged out the refresh is skipped. The timer is then not rescheduled,
        /// because only the finally block in RefreshTierInfo restarts it on this path.
        /// </summary>
        private async void OnUpdateTimerElapsed()
        {
            if (_authState.Value.IsLogouted())
                return;
            
            await InnerUpdateTimerProc().ConfigureAwait(false);
        }

        /// <summary>
        /// Shared by the timer and by app resume. It does nothing before Initialize, and after
        /// Dispose it stops the timer instead of fetching. Refresh errors are logged and swallowed
        /// here.
        /// </summary>
        private async Task InnerUpdateTimerProc()
        {
            if (_tierInfo == null)
            {
                return;
            }
            
            if (IsDisposed)
            {
                StopUpdateTimer();
                return;
            }
            
            try
            {
                await RefreshTierInfo().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error("Exception during tier info refresh", e);
            }
        }

        public DateTime UpdateTime { get; private set; }

        /// <summary>
        /// Returns true only when the popup is enabled and MarkTierRewarded has not yet stored the
        /// RewardShownOnce marker for this user.
        /// </summary>
        public bool NeedTierWelcome()
        {
            if (!_clientProperties.Get("vip.needWelcomePopup", false))
            {
                return false;
            }
            
            var store = _settingsManager.GetSettingsStore(VipPrefix + _userInfoHolder.User.UserId);
            var section = store.GetSection(TierRewardSection);
            
            if (section.KeyExists(RewardShownOnce))
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Returns true only after RememberLastTier has stored a tier and the stored value differs
        /// from the current Tier.
        /// </summary>
        public bool NeedTierReward()
        {
            var store = _settingsManager.GetSettingsStore(VipPrefix + _userInfoHolder.User.UserId);
            var section = store.GetSection(TierRewardSection);
            
            return section.KeyExists(LastTierKey) && section.Get(LastTierKey) != CurTierPoints.Tier;
        }
        
        /// <summary>
        /// After the markers are set, the current tier is recorded, so NeedTierReward stays false
        /// until the tier changes.
        /// </summary>
        public void MarkTierRewarded()
        {
            var store = _settingsManager.GetSettingsStore(VipPrefix + _userInfoHolder.User.UserId);
            var section = store.GetSection(TierRewardSection);
            
            section.Set(CurTierPoints.Tier, "rewarded");
            section.Set(RewardShownOnce, "rewarded");

            RememberLastTier();
        }

        /// <summary>
        /// With force, the info is fetched first, which also restarts the timer and may refresh the
        /// balance. Otherwise the cached info is used. The returned VipBenefits reads RealTierIndex
        /// live from this manager.
        /// </summary>
        public async Task<VipBenefits> GetBenefits(bool force = false)
        {
            if (force)
            {
                await RefreshTierInfo().ConfigureAwait(false);
            }
                
            VipBenefits benefits = new VipBenefits(_tierInfo.TiersBenefits, this);
            
            return benefits;
        }
        
        /// <summary>
        /// Returns 0 when no value is saved or the saved text does not convert.
        /// </summary>
        public double GetLastShownPoints()
        {
            var store = _settingsManager.GetSettingsStore(VipPrefix + _userInfoHolder.User.UserId);
            var section = store.GetSection("last_shown_points");
            if (section.KeyExists("points") && DoubleConverter.TryConvert(section.Get("points"), out var lastShowPoints))
            {
                return lastShowPoints;
            }

            return 0;
        }

        public void UpdateLastShowPoints()
        {
            var store = _settingsManager.GetSettingsStore(VipPrefix + _userInfoHolder.User.UserId);
            var section = store.GetSection("last_shown_points");
            // Stored with invariant number formatting, so the saved text does not depend on the
            // device culture. A missing balance is saved as 0.
            section.Set("points", _userInfoHolder.User.ContributionBalance.GetValueOrDefault().ToString(NumberFormatInfo.InvariantInfo));
        }

        public void RememberLastTier()
        {
            var store = _settingsManager.GetSettingsStore(VipPrefix + _userInfoHolder.User.UserId);
            var section = store.GetSection(TierRewardSection);

            section.Set(LastTierKey, CurTierPoints.Tier);
        }

        /// <summary>
        /// Fetches again only when the contribution balance has left the current tier's [Start,
        /// End] range. For example, range 100–500 with a balance of 600 fetches and returns true.
        /// This path skips the balance refresh and timer rescheduling done by RefreshTierInfo.
        /// </summary>
        public async Task<bool> AfterUserChanged()
        {
            if (_tierInfo != null && !ContributionBalanceIsValid())
            {
                await InnerRefreshTierInfo().ConfigureAwait(false);

                return true;
            }

            return false;
        }
        
        /// <summary>
        /// The timer is stopped during the fetch, and the finally block restarts it even if the
        /// fetch throws. The before and after snapshots feed the change checks, so the first fetch
        /// after a null response never refreshes the balance.
        /// </summary>
        public async Task RefreshTierInfo()
        {
            try
            {
                StopUpdateTimer();
                
                UserTierInfoResponse oldTierInfo = _tierInfo;
                
                await InnerRefreshTierInfo().ConfigureAwait(false);
                
                UserTierInfoResponse tierInfo = _tierInfo;

                if (VipHelpers.TierChanged(oldTierInfo, tierInfo) ||
                    VipHelpers.BenefitsChanged(oldTierInfo, tierInfo) ||
                    VipHelpers.PromotionsChanged(oldTierInfo, tierInfo))
                {
                    await _balanceRefresh.Value.RefreshBalance().ConfigureAwait(false);
                }
            }
            finally
            {
                StartUpdateTimerIfNeeded();
            }
        }

        private async Task InnerRefreshTierInfo()
        {
            UserTierInfoResponse tierInfo = await _vipService.Value.GetUserTierInfo().ConfigureAwait(false);
            
            UpdateTierInfo(tierInfo);
        }
        
        public int CurrentTierIndex => CurTierPoints.TierIndex();

        /// <summary>
        /// Adds the TierUp promotion's tierUpCount to the zero-based current index. For example,
        /// index 2 with tierUpCount 1 gives 3. A missing promotion or invalid count adds nothing.
        /// </summary>
        public int RealTierIndex
        {
            get
            {
                int tierIndex = CurrentTierIndex;

                VipPromotionDTO tierUpPromotion = GetPromotion(PromotionType.TierUp);
                if (tierUpPromotion != null)
                {
                    tierIndex += tierUpPromotion.GetTierUpValue();
                }

                return tierIndex;
            }
        }

        public bool IsHighestTier
        {
            get
            {                
                int tierIndex = CurTierPoints.TierIndex();
                // True only when Order is 9, which gives index 8.
                return tierIndex == 8;
            }
        }

        public bool IsVipTier
        {
            get
            {
                int tierIndex = CurTierPoints.TierIndex();
                return GetIsVipTier(tierIndex);
            }
        }
        
        public bool IsFirstVipTier
        {
            get
            {
                int tierIndex = CurTierPoints.TierIndex();                
                // Index 3 is the lowest index that GetIsVipTier accepts.
                return tierIndex == 3;
            }
        }

        /// <summary>
        /// Takes a zero-based tier index.
        /// </summary>
        public bool GetIsVipTier(int tier) => tier >= 3;

        public UserTierPointsRangeDTO NextTierPoints => _tierInfo?.NextTierPoints;
        public UserTierPointsRangeDTO CurTierPoints => _tierInfo?.CurrentTierPoints;

        public VipPromotionDTO GetPromotion(PromotionType type)
        {
            // Compares the promotion's Type text with the enum's description and returns the first
            // match, or null.
            return Promotions.FirstOrDefault(promo => promo.Type == EnumEx.GetDescription(type));
        }

        /// <summary>
        /// Never returns null: a new empty list is returned when there is no info or no promotions.
        /// </summary>
        public List<VipPromotionDTO> Promotions => _tierInfo == null
            ? new List<VipPromotionDTO>()
            : _tierInfo.Promotions ?? new List<VipPromotionDTO>();

        private bool ContributionBalanceIsValid()
        {
            var user = _userInfoHolder.User;
            // Both bounds are inclusive, and missing values count as 0.
            return user.ContributionBalance.GetValueOrDefault() >= CurTierPoints.Start.GetValueOrDefault() && user.ContributionBalance.GetValueOrDefault() <= CurTierPoints.End.GetValueOrDefault();
        }

        /// <summary>
        /// Setting IsDisposed makes a timer callback that is already running stop the timer instead
        /// of fetching.
        /// </summary>
        public void Dispose()
        {
            _appResumeWatcher.UnregisterListener(this);
            
            IsDisposed = true;
            InnerStopTimer();
            _userUpdateWatcher.UnregisterListener(this);
        }

        private bool IsDisposed { get; set; }
        /// <summary>
        /// Refreshes immediately, then schedules again so the timer runs even when the refresh was
        /// skipped. Unlike the timer handler, this path has no logout check.
        /// </summary>
        public async Task OnAppResume()
        {
            await InnerUpdateTimerProc().ConfigureAwait(false);
            
            StartUpdateTimerIfNeeded();
        }
    }
}
