/*
 * Downloads the not-enough-balance scene package, identified by a URL template string, into the
 * local cache for NotEnoughBalanceView. The base loader drives the download; this class supplies
 * the download type, the task for a given string and a fixed id. Every scene uses id "1" and the
 * cache folder "NotEnoughScene", so one download id covers whichever package is configured.
 * GetPackageName gives the file name part of the resolved URL.
 */
using System.IO;
using System.Linq;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.NotEnoughBalance.UI;

namespace Solrivex.Features.NotEnoughBalance.Services
{
    public class NotEnoughBalanceResourceLoader : PopupResourceLoader<string,NotEnoughBalanceView>
    {
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IDownloadResourceLoader _downloadResourceLoader;
        private readonly DownloadHelper _downloadHelper;

        public NotEnoughBalanceResourceLoader(
            IDownloadManager downloadManager,
            IAnalyticsService analytics,
            DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader,
            IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator) 
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _downloadHelper = downloadHelper;
            _downloadResourceLoader = downloadResourceLoader;
        }

        protected override string DownloadType => "NOT_ENOUGH_BALANCE_SCENE";

        protected override DownloadTask CreateDownloadTask(string popupInfo)
        {
            // Null or empty input gives no task at all.
            if (string.IsNullOrEmpty(popupInfo))
                return null;
            
            popupInfo = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(popupInfo);
            // Only the file name part is kept, e.g. a link ending "/scenes/pack.zip" is stored as
            // "$CACHE/NotEnoughScene/pack.zip".
            var localPath = Path.Combine("$CACHE", "NotEnoughScene", Path.GetFileName(popupInfo));
            return new DownloadTask(new DownloadId(DownloadType, "1"), popupInfo, localPath);
        }
        
        public string GetPackageName(string popupInfo)
        {
            var downloadLink = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(popupInfo);
            // Takes the text after the last '/', e.g. "pack.zip" for the link above; a link
            // without '/' is returned whole.
            return downloadLink.Split('/').ToList().Last();
        }

        protected override string GetId(string popupInfo)
        {
            // Constant for every input, matching the id used in CreateDownloadTask.
            return "1";
        }

        /// <summary>
        /// Overridden with an empty body, so nothing runs here when a download starts.
        /// </summary>
        protected override void TrackDownloadStarted(string popupInfo)
        {
        }
    }
}
