/*
 * Shares bonus, epic win and free spin gifts taken from the user info holder through the sharing
 * manager. Each GiftId is shared at most once per instance. The id is checked and recorded under a
 * lock before any share call, so it stays marked even if the Sharing setting then skips the share.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Social;

namespace Solrivex.Machines
{
    public class BonusSharer : IBonusSharer
    {
        private readonly ISharingManager _sharingManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAppSettings _appSettings;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly object _syncLock = new object();
        /// <summary>
        /// GiftIds already handled, across all three gift kinds. Entries are never removed.
        /// </summary>
        private readonly HashSet<string> _sharedTokens = new HashSet<string>();
        public BonusSharer(
            ISharingManager sharingManager,
            IUserInfoHolder userInfoHolder,
            IAppSettings appSettings,
            ILobbyArenaHolder lobbyArenaHolder)
        {
            _sharingManager = sharingManager;
            _userInfoHolder = userInfoHolder;
            _appSettings = appSettings;
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        public bool Enabled
        {
            get { return _sharingManager.Enabled; }
        }

        /// <summary>
        /// Runs only when the manager is enabled and a gift exists. After the GiftId has been
        /// recorded, it shares only if the app's Sharing setting is on.
        /// </summary>
        public void ShareBonus()
        {
            if (!_sharingManager.Enabled)
            {
                return;
            }
            var gift = _userInfoHolder.GetGameBonusGift();
            if (gift != null)
            {
                // The check and the add happen together under the lock, so two concurrent calls
                // with the same GiftId record it once.
                lock (_syncLock)
                {
                    if (_sharedTokens.Contains(gift.GiftId))
                    {
                        return;
                    }
                    _sharedTokens.Add(gift.GiftId);
                }
                if (_appSettings.Sharing)
                {
                    _sharingManager.ShareBonusGame(gift.MachineId, gift.WinSum, gift.GiftId);
                }
            }
        }

        /// <summary>
        /// Unlike ShareEpicWin, this method does not check _sharingManager.Enabled, and it awaits
        /// the share.
        /// </summary>
        public async Task ShareEpicWinTask()
        {
            var gift = _userInfoHolder.GetEpicWinGift();
            if (gift != null)
            {
                lock (_syncLock)
                {
                    if (_sharedTokens.Contains(gift.GiftId))
                    {
                        return;
                    }
                    _sharedTokens.Add(gift.GiftId);
                }
                // Turns the Sharing setting on, which also lets later ShareBonus and
                // ShareFreeSpins calls go ahead.
                _appSettings.Sharing = true;
                await _sharingManager.ShareEpicWin(gift.WinSum, gift.GiftId);
            }
        }

        public void ShareEpicWin()
        {
            if (!_sharingManager.Enabled)
            {
                return;
            }
            var gift = _userInfoHolder.GetEpicWinGift();
            if (gift != null)
            {
                lock (_syncLock)
                {
                    if (_sharedTokens.Contains(gift.GiftId))
                    {
                        return;
                    }
                    _sharedTokens.Add(gift.GiftId);
                }
                _appSettings.Sharing = true;
                // The share is not awaited, so this method can return before the share finishes.
                _sharingManager.ShareEpicWin(gift.WinSum, gift.GiftId);
            }
        }

        public async Task ShareFreeSpins(string gameId)
        {
            if (!_sharingManager.Enabled)
            {
                return;
            }
            // No free spins are shared for game id "10100".
            if (gameId == "10100")
            {
                return;
            }
            var gift = _userInfoHolder.GetFreeSpinsGift();
            if (gift != null)
            {
                lock (_syncLock)
                {
                    if (_sharedTokens.Contains(gift.GiftId))
                    {
                        return;
                    }
                    _sharedTokens.Add(gift.GiftId);
                }
                if (_appSettings.Sharing)
                {
                    // The machine is looked up only when sharing, and only its Title is passed on.
                    var machine = _lobbyArenaHolder.GetMachineById(gameId);
                    await _sharingManager.ShareFreeSpins(gift.WinSum, gift.GiftId, machine.Title);
                }
            }
        }
    }
}
