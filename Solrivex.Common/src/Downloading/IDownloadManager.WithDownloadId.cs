/*
 * Controls downloads per task: it starts, stops and removes them, reports their state and whether
 * they run, pauses or resumes all of them, and looks up info by task or type string. An event
 * carries each change of state.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Common.Downloading
{
    public interface IDownloadManager
    {
        event Action<DownloadStateChangedArgs> DownloadStateChanged;
        
        void StartDownload(IDownloadTask downloadTask);
        void StopDownload(IDownloadTask downloadTask);

        bool IsRunning(IDownloadTask downloadTask);

        DownloadState GetDownloadState(IDownloadTask download);

        void RemoveDownload(IDownloadTask task);

        void ResumeAll();
        void PauseAll(); 
        
        DownloadInfo GetDownloadInfo(IDownloadTask task);
        List<DownloadInfo> GetDownloadsByType(string downloadType);

        /// <summary>
        /// Overload of GetDownloadInfo for when only the id is at hand, not a task.
        /// </summary>
        DownloadInfo GetDownloadInfo(DownloadId downloadId);
    }
}
