/*
 * Fills in the base loader's download hooks: a task built from SceneUrl, a fixed id and the
 * HIGHEST_WIN download type. OpenHighestWinAction then calls DownloadAndCreatePopupView on this
 * loader to get the popup view.
 */
using System.IO;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.HighestWin.Services
{
    /// <summary>
    /// Downloads the highest win scene named by the server (SceneUrl) and builds its popup view.
    /// Only one highest win is cached at a time.
    /// </summary>
    public class HighestWinResourceLoader : PopupResourceLoader<HighestWinDataDTO, PopupsHighestWinHighestWinViewBase>
    {
        private readonly IDownloadTaskCreator _downloadTaskCreator;

        public HighestWinResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics, DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader, IDownloadTaskCreator downloadTaskCreator)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _downloadTaskCreator = downloadTaskCreator;
        }

        protected override DownloadTask CreateDownloadTask(HighestWinDataDTO popupInfo)
        {
            var uri = popupInfo?.SceneUrl;
            if (uri == null)
            {
                // No URL gives no task, so there is nothing to download.
                return null;
            }

            // The URL goes through the popup resource template substitution before its file name
            // is taken.
            uri = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(uri);
            // Cached as $CACHE/HW plus the URL's last segment; a URL ending in win.scene gives
            // $CACHE/HW/win.scene, so scenes with the same file name share one cache path.
            var filename = Path.Combine("$CACHE", "HW", Path.GetFileName(uri));
            return new DownloadTask(new DownloadId(DownloadType, GetId(popupInfo)), uri, filename);
        }

        /// <summary>
        /// Download starts are not tracked for this popup.
        /// </summary>
        protected override void TrackDownloadStarted(HighestWinDataDTO popupInfo)
        {
        }

        protected override string GetId(HighestWinDataDTO popupInfo)
        {
            // Every highest win gets the id "1", so each fetch uses the same download id.
            return "1";
        }

        protected override string DownloadType => "HIGHEST_WIN";
    }
}
