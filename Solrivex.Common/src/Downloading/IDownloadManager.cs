/*
 * Contract that DownloadManager fulfils in this document. It has start and stop calls, state
 * queries that combine running and persisted downloads, bulk pause and resume, and a state-change
 * event.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;

namespace Solrivex.Common.Downloading
{
    /// <summary>
    /// Manage starting/stopping of downloads.
    /// </summary>
    public interface IDownloadManager: IAsyncDisposable
    {
        event Action<DownloadStateChangedArgs> DownloadStateChanged;

        /// <summary>
        /// In DownloadManager this returns before the download finishes, and outcomes arrive
        /// through DownloadStateChanged.
        /// </summary>
        void StartDownload(IDownloadTask downloadTask);
        void StopDownload(IDownloadTask downloadTask);

        bool IsRunning(IDownloadTask downloadTask);

        DownloadState GetDownloadState(IDownloadTask downloadTask);

        void RemoveDownload(IDownloadTask task);
        /// <summary>
        /// Resume and pause act on every persisted download record, not only on those started in
        /// this session.
        /// </summary>
        void ResumeAll();
        void PauseAll();
        DownloadInfo GetDownloadInfo(IDownloadTask downloadTask);
        List<DownloadInfo> GetDownloadsByType(string downloadType);
    }
}
