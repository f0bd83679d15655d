/*
 * Per-machine lifecycle controls: start a download or redownload, remove a machine, and query the
 * ready, paused, downloading, needs-download, needs-update and precompiled states. An event
 * signals status changes.
 */
using System;
using Solrivex.Common.Downloading;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Services
{
    public interface IMachineController
    {
        void StartDownload(Machine machine);
        void StartRedownload(Machine machine);
        void RemoveMachine(Machine machine);
        event Action<Machine, MachineStatus> MachineStatusChange;
        void Initialize();
        /// <summary>
        /// Lets callers check whether a machine may be removed before calling RemoveMachine.
        /// </summary>
        bool CanRemove(Machine machine);
        bool IsGameReady(Machine machine);
        bool IsGamePaused(Machine machine);
        bool IsGameDownloading(Machine machine);
        bool IsGameNeedDownload(Machine machine);
        bool IsGameNeedUpdate(Machine machine);
        bool IsPrecompiled(Machine machine);
    }
}
