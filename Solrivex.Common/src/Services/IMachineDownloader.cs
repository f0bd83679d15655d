/*
 * Downloads machines at a chosen priority, pauses or removes them, reports their status and checks
 * the machine pack. An event reports each status change.
 */
using System;
using Solrivex.Common.Downloading;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Services
{
    public interface IMachineDownloader
    {
        event Action<Machine, MachineStatus> MachineStatusChange;
        void Initialize();
        /// <summary>
        /// priority defaults to DownloadPriority.Medium when omitted.
        /// </summary>
        void DownloadMachine(Machine machine, DownloadPriority priority = DownloadPriority.Medium);
        void RemoveMachine(Machine machine);
        void PauseMachine(Machine machine);
        bool IsDownloading(Machine machine);
        MachineStatus GetMachineStatus(Machine machine);
        bool ChekMachinePack(Machine machine);
    }
}
