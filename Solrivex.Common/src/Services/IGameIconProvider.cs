/*
 * Supplies scene nodes for machine icons, special icons, named machine items and videos. Async Get
 * methods produce a node as a task, while Try methods return one synchronously. Ready and finished
 * checks, download starters and download-task factories manage the files behind those nodes. The
 * provider is disposable.
 */
using Solrivex.Common.Downloading;
using Solrivex.Network.Api.Game.Dto;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public interface IGameIconProvider : IDisposable
    {
        /// <summary>
        /// useDefault selects the default icon variant. The same flag appears on IsIconReady,
        /// DownloadFinished, CreateDownloadTask and IconEquals, so pass the same value when
        /// checking or downloading the icon you will request.
        /// </summary>
        Task<Node> GetIconNode(Machine machineInfo, bool useDefault = false);

        Task<Node> GetIconNodeBySize(Machine machineInfo, string sizeType, bool noMaskScene = false);

        Task<Node> GetIconNodeSpecial(Machine machineInfo);

        Task<Node> GetMachineItems(Machine machineInfo, string sceneName);

        Node TryGetIconNodeBySize(Machine machineInfo, string sizeType, bool noMaskScene = false);


        /// <summary>
        /// masked is offered only on the Try variants, not on GetIconNode.
        /// </summary>
        Node TryGetIconNode(Machine machineInfo, bool useDefault = false, bool masked = false);

        Node TryGetMachineItem(Machine machineInfo, string sceneName);

        Node TryGetIconNodeSpecial(Machine machineInfo, bool masked = false);

        bool IsIconReady(Machine slot, bool useDefault = false);

        bool IsIconReadySpecial(Machine slot);

        /// <summary>
        /// Precompiled lookups take the same useDefault and masked flags as the matching Try
        /// methods.
        /// </summary>
        Node TryGetPrecompiled(Machine machineInfo, bool useDefault = false);

        Node TryGetPrecompiledSpecial(Machine machineInfo, bool masked = false);

        /// <summary>
        /// Starts downloads for a list of machines. StartIconDownload below starts one icon by
        /// machine id string and size type instead of a Machine.
        /// </summary>
        void StartIconDownloads(List<Machine> games);

        bool DownloadFinished(Machine machineInfo, bool useDefault = false);

        bool SpecialDownloadFinished(Machine machineInfo);

        DownloadTask CreateDownloadTask(Machine machineInfo, bool useDefault);

        DownloadTask CreateDownloadTaskSpecial(Machine machineInfo);

        void StartIconDownload(string machineId, string sizeType);

        /// <summary>
        /// Compares two machines' icons for the given variant; SpecialIconEquals does the same for
        /// special icons.
        /// </summary>
        bool IconEquals(Machine machine1, Machine machine2, bool useDefault);

        bool SpecialIconEquals(Machine machine1, Machine machine2);

        Node TryGetVideo(Machine machine);

        /// <summary>
        /// Video methods follow the icon pattern: start downloads for a list, check completion,
        /// then fetch the node. VideoFileExists is a separate check from IsVideoDownloadFinished.
        /// </summary>
        void StartVideoDownloads(List<Machine> games);

        bool IsVideoDownloadFinished(Machine machine);

        bool VideoFileExists(Machine machine);
    }
}
