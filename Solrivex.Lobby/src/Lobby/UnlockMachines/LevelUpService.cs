/*
 * Works out which game machines become available when the player levels up. It remembers the last
 * level it has handled and compares it with the level reported by IUserInfoHolder. When that level
 * rises, it shows the level-up popup, then the unlock screen for the first new machine, then fires
 * a trigger. On a Wi-Fi connection it also pre-downloads the machines of the next level, once per
 * new next-level number. Both paths find machines by scanning every lobby room for games whose
 * AvailableFromLevel equals the level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines;
using Solrivex.Network.Api.Game.Dto;
using MetroLog;

namespace Solrivex.Lobby.Lobby.UnlockMachines
{
    public class LevelUpService : IUnlockMachinesService
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LevelUpService>();

        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IGameNavigator _gameNavigator;
        private readonly ITriggerHandler _triggerHandler;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IMachineDownloader _machineDownloader;
        private readonly IConnectionTypeProvider _connectionProvider;

        /// <summary>
        /// The last level already handled; it starts at the level read at construction, so only
        /// later increases produce a popup.
        /// </summary>
        private int _currentUserLevel;
        /// <summary>
        /// The highest next level already pre-downloaded. It starts at 0, so the first call on
        /// Wi-Fi downloads the machines for that level.
        /// </summary>
        private int _nextUserLevel;

        public LevelUpService(IUserInfoHolder userInfoHolder, IMachineDownloader machineDownloader,
            IConnectionTypeProvider connectionProvider, ILobbyArenaHolder lobbyArenaHolder,
            IGameNavigator gameNavigator, ITriggerHandler triggerHandler)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
            _gameNavigator = gameNavigator;
            _triggerHandler = triggerHandler;
            _userInfoHolder = userInfoHolder;
            _machineDownloader = machineDownloader;
            _connectionProvider = connectionProvider;
            _currentUserLevel = _userInfoHolder.CurLevelConfig.LevelNumber;
        }

        /// <summary>
        /// Accepts the current level as already handled, so no popup is shown for it, then tries
        /// the next-level prefetch.
        /// </summary>
        public void ResetCurrentLevel()
        {
            _currentUserLevel = _userInfoHolder.CurLevelConfig.LevelNumber;
            DownloadForNextLevel();
        }

        public async Task<LevelUpResult> UnlockForCurrentLevel(IOperationContext context, Task beforePopupTask)
        {
            // Example: a stored level of 4 and a current level of 6 gather only machines whose
            // AvailableFromLevel is exactly 6.
            if (_currentUserLevel < _userInfoHolder.CurLevelConfig.LevelNumber)
            {
                Func<ISharingManager, Task> sharingTask = null;
                var levelUpGift = _userInfoHolder.GetLevelUpGift();
                _currentUserLevel = _userInfoHolder.CurLevelConfig.LevelNumber;
                var modelList = GetMachinesForLevel(_currentUserLevel).ToList();
                // beforePopupTask has to be an unstarted task, because Task.Start throws on one
                // that is already running. It is started only when a level-up is being shown.
                beforePopupTask.Start();
                var result = await context.StartChildOperation<LevelUpPopupOperation, LevelUpResult>(modelList, _userInfoHolder.CurLevelConfig, levelUpGift).ConfigureAwait(false);

                LevelUpResult finalResult = result;
                Dictionary<string, object> properties = null;

                // A sharing action is offered to the triggers only when the gift carries a
                // non-empty id. Otherwise properties stays null.
                if (levelUpGift != null && levelUpGift.Gift != null && !string.IsNullOrEmpty(levelUpGift.Gift.Id))
                {
                    sharingTask = (sharingManager) => SharingTask(sharingManager, levelUpGift);
                    properties = new Dictionary<string, object> { { "sharingTask", sharingTask } };
                }

                if (modelList.Count > 0)
                {
                    // Only the first machine of the level gets an unlock screen, and its result
                    // replaces the popup's result.
                    var operationResult =
                        await
                            context.StartChildOperation<UnlockGameOperation, LevelUpResult>(modelList[0])
                                .ConfigureAwait(
                                    false);
                    finalResult = operationResult;

                    await _triggerHandler
                        .HandleTrigger(Trigger.LevelUp_NewMachine, properties)
                            .ConfigureAwait(false);
                }
                else
                {
                    await _triggerHandler
                        .HandleTrigger(Trigger.LevelUp_NoNewMachine, properties)
                            .ConfigureAwait(false);
                }

                return finalResult;
            }
            // With no level rise the stored level is synced to the current one. This also covers a
            // lower current level, and null means nothing was shown.
            _currentUserLevel = _userInfoHolder.CurLevelConfig.LevelNumber;
            return null;
        }

        private static Task SharingTask(ISharingManager sharingManager, LevelUpGift levelUpGift)
        {
            return sharingManager.ShareLevelUp(levelUpGift.Level, levelUpGift.Gift.Id);
        }

        public void DownloadForNextLevel()
        {
            // The prefetch runs only on Wi-Fi and only when the next level is higher than the last
            // one fetched. Repeated calls for the same level therefore download nothing.
            if (_connectionProvider.ConnectionType == ConnectionType.WIFI && _nextUserLevel < _userInfoHolder.NextLevelConfig.LevelNumber)
            {
                _nextUserLevel = _userInfoHolder.NextLevelConfig.LevelNumber;
                var models = GetMachinesForLevel(_userInfoHolder.NextLevelConfig.LevelNumber);
                // The downloads are queued from the last matching machine to the first.
                foreach (var machine in models.Reverse())
                {
                    _machineDownloader.DownloadMachine(machine);
                }
            }
        }

        private IEnumerable<Machine> GetMachinesForLevel(int level)
        {
            // This query is lazy, so each enumeration rescans the lobby's rooms as they are at
            // that moment.
            return _lobbyArenaHolder.Lobby.Rooms.SelectMany(r => r.Games, (r, m) => m).Where(m => m.AvailableFromLevel == level);
        }
    }
}
