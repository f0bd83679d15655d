/*
 * Refresh fetches the room config with the session token and keeps it in State. The availability
 * properties then stack up in layers. The permanent criteria (feature flag, a loaded config, the
 * VIP tier) feed IsHighRollerRoomAvailableWithoutLevel, which adds the balance-or-age rule. That
 * in turn feeds IsHighRollerRoomAvailable, which adds the level rule. A user-change handler
 * compares the balance verdict with the one saved at the last refresh or change, to catch the
 * moment a balance rise lifts the limit. Stored properties keep the first-entry mark and the
 * tooltip count between sessions, while the popup and tooltip flags live only in memory.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Highroller;
using Solrivex.Network.Api.Highroller.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared;

namespace Solrivex.Features.HighRollerRoom.Services
{
    /// <summary>
    /// Keeps the high roller room config and decides from it and the player's state whether the
    /// room is open. An open access grant opens it whatever the other limits say; otherwise the
    /// player needs the minimum level and the minimum VIP tier, and either the minimum balance or
    /// an account age inside the config's age window (in days).
    /// </summary>
    public class HighRollerManager : IHighRollerManager
    {
        private const string ShownTooltipCountKey = "highRollerRoom.shownTooltipCount";

        private readonly IClientProperties _clientProperties;
        private readonly HighrollerApiService _highrollerApiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IVipManager _vipManager;
        private readonly IStoredProperties _storedProperties;
        /// <summary>
        /// Balance verdict as last seen by Refresh or OnUserChanged; it is the baseline
        /// OnUserChanged compares with to spot a lift of the balance limit.
        /// </summary>
        private bool _disabledByBalance;

        public event Action HighRollerEnabledByBalance = () => { };

        public HighRollerManager(IClientProperties clientProperties, HighrollerApiService highrollerApiService,
            ISessionHolder sessionHolder, IUserInfoHolder userInfoHolder, IVipManager vipManager, IStoredProperties storedProperties)
        {
            _clientProperties = clientProperties;
            _highrollerApiService = highrollerApiService;
            _sessionHolder = sessionHolder;
            _userInfoHolder = userInfoHolder;
            _vipManager = vipManager;
            _storedProperties = storedProperties;
            // Subscribed for the manager's whole life; before the first Refresh, State is null, so
            // the balance check reads false and the event cannot fire.
            _userInfoHolder.UserChanged += OnUserChanged;
        }

        public bool Enabled => _clientProperties.Get(HighRollerRoomConstants.ClientProperties.Enabled, false);

        public HighRollerConfigResponse State { get; private set; }

        private UserDTO User => _userInfoHolder.User;

        /// <summary>
        /// Lifted nullable comparison: with no State it is false, so a missing config never counts
        /// as a tier block; MinUserVipTier 3 with RealTierIndex 2 gives true.
        /// </summary>
        public bool IsRoomDisabledByRealTier => State?.MinUserVipTier > _vipManager.RealTierIndex;

        /// <summary>
        /// False without a user or a config; a balance equal to the minimum passes the limit.
        /// </summary>
        public bool IsRoomDisabledByBalance => User != null && State?.MinUserBalance > User.Balance;

        public bool IsRoomAvailableByAge
        {
            get
            {
                // No config, no creation time, or neither bound set means the age rule cannot open
                // the room.
                if (State == null || User?.CreatedTime == null || (State.MinUserAge == null && State.MaxUserAge == null))
                {
                    return false;
                }

                // Account age in fractional days; with MinUserAge 0 and MaxUserAge 7, an account
                // 3.5 days old passes and one 8 days old does not, and a missing bound leaves that
                // side open.
                var ageDays = (DateTime.Now - DateTimeEx.FromTimeStamp(User.CreatedTime.Value)).TotalDays;
                return (State.MinUserAge == null || ageDays >= State.MinUserAge) && (State.MaxUserAge == null || ageDays <= State.MaxUserAge);
            }
        }

        /// <summary>
        /// Either the config or the user record can grant open access.
        /// </summary>
        public bool IsRoomAvailableByHrrAccessOpen => State?.HrrAccessOpen == true || User?.HrrAccessOpen == true;

        /// <summary>
        /// A missing MinLevel counts as 0, so any known user passes; with no user it is false.
        /// </summary>
        public bool IsRoomAvailableByMinLevel => User != null && User.Level >= (State?.MinLevel ?? 0);

        public bool NeedUnlockedByBalanceTooltip { get; set; }

        public bool NeedWelcomePopup { get; set; }

        public bool IsHighRollerRoomAvailableByPermanentCriteria => Enabled && State != null && (IsRoomAvailableByHrrAccessOpen || !IsRoomDisabledByRealTier);

        public bool IsHighRollerRoomAvailableWithoutLevel => IsHighRollerRoomAvailableByPermanentCriteria
            && (IsRoomAvailableByHrrAccessOpen || IsRoomAvailableByAge || !IsRoomDisabledByBalance);

        /// <summary>
        /// Each layer adds one limit, and open access skips every limit past the flag and config
        /// checks.
        /// </summary>
        public bool IsHighRollerRoomAvailable => IsHighRollerRoomAvailableWithoutLevel && (IsRoomAvailableByHrrAccessOpen || IsRoomAvailableByMinLevel);

        public async Task Refresh()
        {
            if (!Enabled)
            {
                return;
            }

            // The baseline is taken right after the new config arrives, so a balance already over
            // the minimum never raises the event later.
            State = await _highrollerApiService.GetHighRollerConfig(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
            _disabledByBalance = IsRoomDisabledByBalance;
        }

        public void WelcomePopupShowed()
        {
            NeedWelcomePopup = false;
        }

        /// <summary>
        /// The first entry on this account asks for the welcome popup.
        /// </summary>
        public void HighRollerRoomEntered()
        {
            // An empty stored value marks the first entry; the mark is saved at once so later
            // entries skip the popup, and NeedWelcomePopup stays set until WelcomePopupShowed.
            if (string.IsNullOrEmpty(_storedProperties.GetClientProperty(HighRollerRoomConstants.StoredProperties.IsHrrOpened, "")))
            {
                NeedWelcomePopup = true;
                _storedProperties.SavePropertySafe(HighRollerRoomConstants.StoredProperties.IsHrrOpened, "true");
            }
        }

        public int GetShownTooltipCount()
        {
            // Reads 0 when nothing has been stored yet.
            return _storedProperties.GetClientProperty(ShownTooltipCountKey, 0);
        }

        public void SetShownTooltipCount(int count)
        {
            _storedProperties.SavePropertySafe(ShownTooltipCountKey, count.ToString());
        }

        /// <summary>
        /// Raises HighRollerEnabledByBalance when a balance change lifts the balance limit and the
        /// room is open with it.
        /// </summary>
        private void OnUserChanged()
        {
            var disabledByBalance = IsRoomDisabledByBalance;
            // Needs a switch of the balance block from true to false and the whole room open,
            // level included; with MinUserBalance 1000, a balance of 800 at refresh then 1200
            // after a win raises it once.
            var enabledByBalance = _disabledByBalance && !disabledByBalance && IsHighRollerRoomAvailable;
            // Saved on every change, so repeated changes with no switch raise nothing, and a drop
            // back under the minimum re-arms the event.
            _disabledByBalance = disabledByBalance;
            if (enabledByBalance)
            {
                NeedUnlockedByBalanceTooltip = true;
                HighRollerEnabledByBalance();
            }
        }
    }
}
