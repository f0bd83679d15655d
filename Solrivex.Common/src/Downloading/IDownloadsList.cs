/*
 * Stores each download task with its DownloadState under a DownloadId; Get returns a bool and both
 * values through out parameters.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Downloading
{
    public interface IDownloadsList
    {
        void Put(DownloadId downloadId, IDownloadTask downloadTask, DownloadState state);
        bool Get(DownloadId downloadId, out IDownloadTask downloadTask, out DownloadState state);
        void RemoveRecord(DownloadId downloadId);
        List<DownloadId> GetAll();
    }
}
