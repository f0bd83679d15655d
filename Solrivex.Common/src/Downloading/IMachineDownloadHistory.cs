/*
 * Like a download history, but each record also keeps a MachineState and a hash string, and Get
 * returns all three through out parameters.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Downloading
{
    public interface IMachineDownloadHistory
    {
        bool ContainsRecord(DownloadId downloadId);
        void Put(DownloadId downloadId, IDownloadTask downloadTask, MachineState state, string hash);
        bool Get(DownloadId downloadId, out IDownloadTask downloadTask, out MachineState state, out string hash);
        void RemoveRecord(DownloadId downloadId);
        IEnumerable<DownloadId> GetAll();
    }
}
