/*
 * An IconProviderBase whose download history is injected rather than fixed. The base's lookup,
 * duplicate filtering and completion handling then record into whichever history the container
 * supplies.
 */
using Solrivex.Common.Services;

namespace Solrivex.Common.Downloading.Icons
{
    public class ImageLoader : IconProviderBase, IImageLoader
    {
        private readonly IDownloadHistory _downloadHistory;

        public ImageLoader(IDownloadManager downloadManager, ILocalFileSystem localFileSystem,
            IDownloadHistory downloadHistory, IDownloadResourceLoader downloadResourceLoader)
            : base(downloadManager, localFileSystem, downloadResourceLoader)
        {
            _downloadHistory = downloadHistory;
        }

        protected override IDownloadHistory DownloadHistory => _downloadHistory;
    }
}
