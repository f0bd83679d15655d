/*
 * Keeps download tasks keyed by DownloadId, with checks, puts, removals, a listing, and a TryGet
 * that returns a bool and sets an out task.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Downloading
{
    public interface IDownloadHistory
    {
        bool ContainsRecord(DownloadId downloadId);
        void Put(DownloadId downloadId, IDownloadTask downloadTask);
        void RemoveRecord(DownloadId downloadId);
        IEnumerable<DownloadTask> ListRecords();
        bool TryGet(DownloadId downloadId, out IDownloadTask downloadTask);
    }
}
