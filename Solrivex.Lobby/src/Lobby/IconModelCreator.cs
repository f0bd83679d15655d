/*
 * Computes the status flags of a lobby game icon from the machine's download state, the player's
 * level and the high-roller room state. FillGameIconModel reads each service once per flag and
 * writes the results straight into the given model. Locking is worked out first, because the
 * paused and downloading flags and the locked level all depend on it.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Machines;
using System.Linq;

namespace Solrivex.Lobby.Lobby
{
    public class IconModelCreator : IIconModelCreator
    {
        private readonly IGameNavigator _gameNavigator;

        private readonly IMachineDownloader _machineDownloader;

        private readonly IMachineManager _machineManager;

        private readonly IUnplayedFeaturesHolder _unplayedFeaturesHolder;

        private readonly IHighRollerManager _highRollerManager;
        
        public IconModelCreator(
            IGameNavigator gameNavigator,
            IMachineDownloader machineDownloader,
            IMachineManager machineManager,
            IClientProperties clientProperties,
            IUnplayedFeaturesHolder unplayedFeaturesHolder,
            IHighRollerManager highRollerManager)
        {
            this._gameNavigator = gameNavigator;
            this._machineDownloader = machineDownloader;
            this._machineManager = machineManager;
            this._unplayedFeaturesHolder = unplayedFeaturesHolder;
            this._highRollerManager = highRollerManager;
        }

        public void FillGameIconModel(GameIconModel model)
        {
            var machine = model.MachineInfo;
            // A full download is flagged only when the game is not ready, not precompiled and not
            // waiting for an update, so it never overlaps with UpdateRequired.
            model.DownloadRequired = !this._machineDownloader.IsGameReady(machine) && !this._machineManager.IsPrecompiled(machine) 
                                     && !this._machineDownloader.IsGameNeedUpdate(machine);
            var highRollerLocked = !this._highRollerManager.IsHighRollerRoomAvailable;
            // High-roller icons lock on room availability alone; every other icon locks on the
            // player's current level.
            model.Locked = model.HighRollerRoom
                ? highRollerLocked
                : !this._gameNavigator.AvailableForCurrentLevel(machine);
            model.LockedByBalance = model.HighRollerRoom && this._highRollerManager.IsRoomDisabledByBalance;
            model.LockedByTier = model.HighRollerRoom && this._highRollerManager.IsRoomDisabledByRealTier;
            model.UpdateRequired = !this._machineManager.IsPrecompiled(machine)
                                   && this._machineDownloader.IsGameNeedUpdate(machine);
            if (model.Locked)
            {
                // Only favorite high-roller icons take the room's minimum level, which falls back
                // to 0 when State is null; all others use the machine's own level, also 0 when
                // unset.
                model.LockedLevel = model.FavoriteGame && model.HighRollerRoom
                    ? this._highRollerManager.State?.MinLevel ?? 0
                    : machine.AvailableFromLevel.GetValueOrDefault();
            }

            // A locked icon never shows as paused or downloading, whatever the downloader reports.
            model.IsPaused = !model.Locked && this._machineDownloader.IsGamePaused(machine);
            model.IsDownloading = !model.Locked && this._machineDownloader.IsDownloading(machine);
            // Reset first, so both flags end up false when there is no bonus list.
            model.UnfinishedFreeSpins = false;
            model.UnfinishedBonusGame = false;
            if (this._unplayedFeaturesHolder.UnfinishedFsBonuses != null)
            {
                // A missing MachineId becomes 0 and is compared as the string "0" against the
                // icon's Id.
                var fs = this._unplayedFeaturesHolder.UnfinishedFsBonuses.Where((e) => e.MachineId.GetValueOrDefault().ToString() == model.MachineInfo.Id);
                model.UnfinishedBonusGame = fs.Any((e) => e.BonusType != null);
                model.UnfinishedFreeSpins = fs.Any((e) => e.FreeSpinCount > 0);
            }
        }
    }
}
