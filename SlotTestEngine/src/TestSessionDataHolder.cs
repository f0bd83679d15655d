/*
 * Serves user, level, lobby and bonus-gift data to the game without a server. The balance is read
 * live from the predefined technical data service, while level configs are fixed values and
 * incoming user updates are ignored. Assigning a lobby sorts every room's machines and raises
 * LobbyChanged. A bonus gift is kept in a single slot that is emptied when it is read, so each
 * gift is handed out once.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace SlotTestEngine
{
    internal class TestSessionDataHolder : IUserInfoHolder, ILobbyArenaHolder, IRefreshSupport
    {
        private readonly IPredefinedTechnicalData _service;
        private User _user;
        public static string UserId;

        public TestSessionDataHolder(ISlotsApiService service)
        {
            // The passed service must implement IPredefinedTechnicalData; otherwise the as-cast
            // leaves _service null and the User getter fails.
            _service = service as IPredefinedTechnicalData;
        }

        /// <summary>
        /// Ignored, so the balance always comes from the predefined data service.
        /// </summary>
        public void UpdateUserInfo(User user, LevelConfig curLevelConfig = null, LevelConfig nextLevelConfig = null, SocialGiftBonus levelUpGift = null)
        {
        }
        public async Task UpdateUserInfoSafe(User user, LevelConfig curLevelConfig = null, LevelConfig nextLevelConfig = null, SocialGiftBonus levelUpGift = null)
        {
            
        }

        /// <summary>
        /// Builds a new User on every read, so callers see the service's current balance; all other
        /// fields keep their defaults.
        /// </summary>
        public User User
        {
            get
            {
                return new User
                {
                    Balance = _service.CurrentBalance
                };
            }
        }

        /// <summary>
        /// Returns a new level-1 config on each read with every field set to 1. NextLevelConfig
        /// returns the same values, so no level progress exists.
        /// </summary>
        public LevelConfig CurLevelConfig { get
        {
            return new LevelConfig
            {
                Id = new long?(1),
                BalanceBonus = 1,
                DailyBonusBet = 1,
                GemsAmount = new int?(1),
                LevelNumber = 1,
                ProgressiveBonusBet = 1,
                SegmentId = new int?(1),
                StartExperience = 1
            };
        } }
        public LevelConfig NextLevelConfig
        {
            get
            {
                return new LevelConfig
                {
                    Id = new long?(1),
                    BalanceBonus = 1,
                    DailyBonusBet = 1,
                    GemsAmount = new int?(1),
                    LevelNumber = 1,
                    ProgressiveBonusBet = 1,
                    SegmentId = new int?(1),
                    StartExperience = 1
                };
            }
        }

        public LevelUpGift GetLevelUpGift()
        {
            throw new NotImplementedException();
        }
        public event Action UserChanged;

        /// <summary>
        /// Replaces any gift that has not been collected yet.
        /// </summary>
        public void SetBonusGift(GameBonusGift gameBonusGift)
        {
            _gameBonusGift = gameBonusGift;
        }

        public GameBonusGift GetGameBonusGift()
        {
            // Atomically takes the stored gift and clears the slot. The first call after
            // SetBonusGift returns it, and any later call returns null.
            return System.Threading.Interlocked.Exchange(ref _gameBonusGift, null);
        }
        public event Action UserSwitched;

        private LevelUpGift _levelUpGift;
        private GameBonusGift _gameBonusGift;

        public void UpdateUserInfo(User user, LevelConfig currentLevelConfig, LevelConfig nextLevelConfig)
        {
            throw new NotImplementedException();
        }

        public event Action LobbyChanged;

        private void OnLobbyChanged()
        {
            // The null check skips the raise when nobody has subscribed.
            if (LobbyChanged != null) LobbyChanged();
        }

        public GameConfig Lobby
        {
            get { return _lobby; }
            set
            {
                // The refresh time is stamped in local time, even when the new lobby is null.
                LastRefresh = DateTime.Now;
                _lobby = value;
                if (_lobby != null && _lobby.Rooms != null)
                    foreach (var room in _lobby.Rooms)
                        if (room.Games != null)
                        {
                            // Sorts in place, so callers holding a room's Games list see the new
                            // order.
                            room.Games.Sort(new MachineComparer());
                        }
                // Subscribers are notified after sorting, including when the lobby was set to
                // null.
                OnLobbyChanged();
            }
        }

        public void ForceLobbyChange()
        {
        }

        private class MachineComparer : IComparer<Machine>
        {
            public int Compare(Machine x, Machine y)
            {
                // Position decides first; for example, Position 2 against 5 gives -3, so x comes
                // first.
                int posDiff = x.Position - y.Position;
                if (posDiff != 0)
                    return posDiff;
                // On equal positions the Ids are compared as numbers: "10" against "9" gives 1, so
                // "9" sorts first, unlike text order. Each Id must parse as an int, or
                // Convert.ToInt32 throws.
                return Convert.ToInt32(x.Id) - Convert.ToInt32(y.Id);
            }
        }

        private Solrivex.Network.Api.Game.Dto.GameConfig _lobby;

        public Machine GetMachineById(string machineId)
        {
            // No machine is ever found.
            return null;
        }

        public Solrivex.Network.Api.Game.Dto.Room GetDefaultRoom()
        {
            // A new empty Room is returned on every call.
            return new Room();
        }

        public DateTime LastRefresh { get; private set; }

        public void ResetData()
        {
            throw new NotImplementedException();
        }
    }
}
