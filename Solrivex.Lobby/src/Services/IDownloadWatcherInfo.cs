/*
 * Lets callers ask whether a given download task has started and whether it has finished.
 */
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;
using Solrivex.Lobby.Flow;
using Solrivex.Shared.Utils.Extensions;

namespace Solrivex.Lobby.Services
{
    public interface IDownloadWatcherInfo
    {

        bool DownloadFinished (IDownloadTask downloadTask);

        bool DownloadStarted (IDownloadTask downloadTask);
    }
}
