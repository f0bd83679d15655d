/*
 * Keeps the current user's record, level configs, experience booster state and one-shot gift
 * values, and tells subscribers when they change. Updates arrive either as a full
 * DetailedUserInfoDTO or through UpdateUserInfoSafe. UpdateUserInfoSafe applies partial data
 * locally, or fetches the full record from the lobby service when the level moved without configs.
 * After each update the listeners are awaited in turn and then UserChanged fires. UserSwitched and
 * HrrAccessOpened fire from inside the update itself, and the User setter copies the value into
 * static fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Common.Services
{
	public class UserInfoHolder : IUserInfoHolder, IRefreshSupport, IUserUpdateWatcher
	{
		/// <summary>
		/// Static copies written by the User setter, so code without this instance can read the
		/// current user; only a non-null user overwrites UserId.
		/// </summary>
		public static string UserId;
		public static UserDTO StaticUserDto;
		/// <summary>
		/// Invoked right after UserChanged at the end of every update.
		/// </summary>
		public static Action SetCrashUser;
		
		public event Action HrrAccessOpened;

		private readonly Lazy<ILobbyService> _lobbyService;
        private readonly List<IUserSafeUpdateListener> _listeners = new List<IUserSafeUpdateListener>();
        private UserDTO _user;
        private TimedValue<ExperienceBoosterStateDTO> _boosterState;
        /// <summary>
        /// The gift fields are take-once slots: setters store a value, and the matching Get method
        /// swaps in null and returns what was there.
        /// </summary>
        private LevelUpGift _levelUpGift;
        private LevelUpGift _unlockGift;
        private GameBonusGift _gameBonusGift;
        private GameBonusGift _gameEpicWinGift;
        private GameBonusGift _gameFreeSpinsGift;
        private SocialGiftBonusDTO _jackpotWinGift;

        public Dictionary<string, string> SessionStoredProperties { get; }


        public UserInfoHolder(Lazy<ILobbyService> lobbyService)
        {
	        _lobbyService = lobbyService;
	        // MinValue marks the data as never refreshed; ResetData sets it back to this.
	        LastRefresh = DateTime.MinValue;
	        SessionStoredProperties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Unlike UpdateUserInfoSafe, this method discards the listeners' level-sync answer, and no
        /// extra fetch follows.
        /// </summary>
        public async Task UpdateUserInfo(DetailedUserInfoDTO detailedUserInfo)
        {
        	InnerUpdateUserInfo(detailedUserInfo);
        	await NotifyListeners().ConfigureAwait(false);
        	OnUserChanged();
        }

        private void InnerUpdateUserInfo(DetailedUserInfoDTO detailedUserInfo)
        {
	        // Null input or a missing user leaves all state untouched, booster state included, but
	        // the caller still notifies listeners and raises UserChanged.
	        if (detailedUserInfo == null || detailedUserInfo.User == null)
		        return;

	        UserDTO prevUser = null;
	        if (User != null)
	        {
		        prevUser = User;
		        // Fires only when a previous user exists and HrrAccessOpen goes from false or null
		        // to true, so the first user ever loaded does not raise it on this path.
		        if (prevUser.HrrAccessOpen != true && detailedUserInfo.User.HrrAccessOpen == true)
		        {
			        HrrAccessOpened?.Invoke();
		        }
	        }

	        // Replaced on every call with a UTC timestamp, even when the DTO carries no booster
	        // state.
	        BoosterState = new TimedValue<ExperienceBoosterStateDTO>(DateTime.UtcNow, detailedUserInfo.ExperienceBoosterState);

	        User = detailedUserInfo.User ?? User;
	        CurLevelConfig = detailedUserInfo.CurrentLevelConfig ?? CurLevelConfig;
	        NextLevelConfig = detailedUserInfo.NextLevelConfig ?? NextLevelConfig;

	        // LastRefresh moves, in local time, only when both configs arrived; a null config
	        // keeps the stored one.
	        if(detailedUserInfo.CurrentLevelConfig != null && detailedUserInfo.NextLevelConfig != null)
		        LastRefresh = DateTime.Now;

	        // Checked after all fields are updated, so UserSwitched handlers already see the new
	        // user.
	        if (prevUser != null && detailedUserInfo.User != null && detailedUserInfo.User.UserId != prevUser.UserId)
	        {
		        OnUserSwitched();
	        }
        }

        private void UpdateUserInfo(UserDTO user, LevelConfigDTO curLevelConfig = null, LevelConfigDTO nextLevelConfig = null, SocialGiftBonusDTO levelUpGift = null, SocialGiftBonusDTO unlockMachineGift = null, SocialGiftBonusDTO jackpotWinGift = null)
        {
	        if (user == null)
		        return;

	        UserDTO prevUser = null;
	        if(User != null)
		        prevUser = User;

	        User = user ?? User;
	        // Unlike the detailed path, a missing previous user counts as closed here, so the
	        // first user loaded with access open does raise the event.
	        if (prevUser?.HrrAccessOpen != true && user.HrrAccessOpen == true)
	        {
		        HrrAccessOpened?.Invoke();
	        }
	        CurLevelConfig = curLevelConfig ?? CurLevelConfig;
	        NextLevelConfig = nextLevelConfig ?? NextLevelConfig;

	        if (curLevelConfig != null && nextLevelConfig != null)
		        LastRefresh = DateTime.Now;

	        // LevelNumber is read from the config merged just above, so a gift needs a current
	        // config from this call or an earlier one.
	        if(levelUpGift != null)
		        SetLevelUpGift(new LevelUpGift(levelUpGift, CurLevelConfig.LevelNumber));

	        if(unlockMachineGift != null)
		        SetUnlockGift(new LevelUpGift(unlockMachineGift, CurLevelConfig.LevelNumber));
	        
	        if(jackpotWinGift != null)
		        _jackpotWinGift = jackpotWinGift;

	        if (prevUser != null && user != null && user.UserId != prevUser.UserId)
	        {
		        OnUserSwitched();
	        }
        }

        public async Task UpdateUserInfoSafe(UserDTO user, LevelConfigDTO curLevelConfig = null, LevelConfigDTO nextLevelConfig = null, SocialGiftBonusDTO levelUpGift = null, SocialGiftBonusDTO unlockMachineGift = null, SocialGiftBonusDTO jackpotWinGift = null)
        {
	        if (user == null)
		        return;

	        // True when the caller supplied both configs; the fetch branch below also sets it, so
	        // a listener's request adds at most one extra fetch.
	        bool levelsSynced = curLevelConfig != null && nextLevelConfig != null;
	        
	        // Applies the update locally when a user is already held and either the level is
	        // unchanged or both configs were given. For example, stored level 5 with an incoming
	        // level 6 and no configs falls through to a server fetch.
	        if (User != null && (user.Level == User.Level || curLevelConfig != null && nextLevelConfig != null))
	        {
		        UpdateUserInfo(user, curLevelConfig, nextLevelConfig, levelUpGift, unlockMachineGift, jackpotWinGift);  
	        }
	        else
	        {
		        levelsSynced = true;
		        // The first use here resolves the lazy lobby service.
		        DetailedUserInfoDTO res = await _lobbyService.Value.GetUserInfo().ConfigureAwait(false);
		        InnerUpdateUserInfo(res);  
	        }

	        // If any listener asks for a level sync and configs were neither passed nor fetched,
	        // the full record is fetched once more. For example, level 5 to level 5 with no
	        // configs given.
	        bool needLevelSync = await NotifyListeners().ConfigureAwait(false);
	        if (needLevelSync && !levelsSynced)
	        {
		        DetailedUserInfoDTO res = await _lobbyService.Value.GetUserInfo().ConfigureAwait(false);
		        InnerUpdateUserInfo(res);
	        }
	        OnUserChanged();
        }

        private async Task<bool> NotifyListeners()
        {
	        bool needLevelSync = false;
	        
	        // Listeners run one at a time on a snapshot, each awaited before the next; |=
	        // evaluates every call, so all of them run even after one returns true.
	        foreach (IUserSafeUpdateListener listener in GetListeners())
	        {
		        needLevelSync |= await listener.AfterUserChanged().ConfigureAwait(false);
	        }

	        return needLevelSync;
        }

        public TimedValue<ExperienceBoosterStateDTO> BoosterState
        {
        	get => _boosterState;
        	private set => _boosterState = value;
        }

        public UserDTO User
        {
	        get { return _user; }
	        private set
	        {
		        _user = value;
		        // Keeps the static copies in step with the instance on every assignment.
		        StaticUserDto = _user;
		        if (_user != null) UserId = _user.UserId;
	        }
        }

        public LevelConfigDTO CurLevelConfig
        {
	        get;
	        private set;
        }
        public LevelConfigDTO NextLevelConfig
        {
	        get;
	        private set;
        }
        private void SetLevelUpGift(LevelUpGift value)
        {
	        _levelUpGift = value;
        }

        public LevelUpGift GetLevelUpGift()
        {
	        // Atomically returns the pending gift and clears it, so a second call gets null until
	        // a new gift is set.
	        return Interlocked.Exchange(ref _levelUpGift, null);
        }
        
        private void SetUnlockGift(LevelUpGift value)
        {
	        _unlockGift = value;
        }

        public LevelUpGift GetUnlockGift()
        {
	        return Interlocked.Exchange(ref _unlockGift, null);
        }

        public SocialGiftBonusDTO GetJackpotWinGift()
        {
	        return Interlocked.Exchange(ref _jackpotWinGift, null);
        }

        public void SetBonusGift(GameBonusGift gameBonusGift)
        {
	        _gameBonusGift = gameBonusGift;
        }
        public void SetEpicWinGift(GameBonusGift gameEpicWinGift)
        {
	        _gameEpicWinGift = gameEpicWinGift;
        }
        
        public void SetFreeSpinsGift(GameBonusGift gameFreeSpinsGift)
        {
	        _gameFreeSpinsGift = gameFreeSpinsGift;
        }

        public GameBonusGift GetGameBonusGift()
        {
	        return Interlocked.Exchange(ref _gameBonusGift, null);
        }
        public GameBonusGift GetEpicWinGift()
        {
	        return Interlocked.Exchange(ref _gameEpicWinGift, null);
        }
        
        public GameBonusGift GetFreeSpinsGift()
        {
	        return Interlocked.Exchange(ref _gameFreeSpinsGift, null);
        }
        
        public event Action UserChanged;
        public event Action UserSwitched;
        /// <summary>
        /// Because of the ConfigureAwait(false) awaits, these events may be raised off the caller's
        /// original context.
        /// </summary>
        private void OnUserChanged()
        {
	        UserChanged?.Invoke();
	        SetCrashUser?.Invoke();
        }
        private void OnUserSwitched()
        {
	        UserSwitched?.Invoke();
        }

        public DateTime LastRefresh { get; private set; }
        public void ResetData()
        {
	        LastRefresh = DateTime.MinValue;
        }

        private List<IUserSafeUpdateListener> GetListeners()
        {
	        // Copies the list under the lock, so a Register or Unregister during the awaited
	        // notification loop cannot invalidate the enumeration.
	        lock (_listeners)
		        return _listeners.ToList();
        }

        public void RegisterListener(IUserSafeUpdateListener listener)
        {
	        lock (_listeners)
		        _listeners.Add(listener);
        }

        public void UnregisterListener(IUserSafeUpdateListener listener)
        {
	        lock (_listeners)
		        _listeners.Remove(listener);
        }

    }
}
