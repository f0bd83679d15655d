/*
 * Turns a popup resource URL string into a download task for the shared popup loader base. The URL
 * template is substituted first, and the file is then cached under a fixed cache folder by its
 * file name alone.
 */
using System.IO;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.Features.Common
{
    public abstract class AbstractResourceLoader<TView> : PopupResourceLoader<string, TView>
        where TView : Node
    {
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IDownloadResourceLoader _downloadResourceLoader;
        private readonly DownloadHelper _downloadHelper;

        public AbstractResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics, DownloadHelper downloadHelper, IDownloadResourceLoader downloadResourceLoader, IViewFactory viewFactory, IDownloadTaskCreator downloadTaskCreator) : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _downloadHelper = downloadHelper;
            _downloadResourceLoader = downloadResourceLoader;
        }

        /// <summary>
        /// Null or empty input yields no task, which the base treats as nothing to load, not loaded
        /// and no view. Example: a substituted "images/banner.zip" becomes destination
        /// $CACHE/GG/banner.zip, so the base builds it from a scene archive. Two URLs ending in the
        /// same file name share one cache path.
        /// </summary>
        protected override DownloadTask CreateDownloadTask(string popupInfo)
        {
            if (string.IsNullOrEmpty(popupInfo)) return null;

            popupInfo = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(popupInfo);
            var destinationPath = Path.Combine("$CACHE", "GG", Path.GetFileName(popupInfo));
            return new DownloadTask(new DownloadId(DownloadType, GetId(popupInfo)), popupInfo, destinationPath);
        }

        /// <summary>
        /// The same id comes back for every input, so download ids differ only by DownloadType, and
        /// the base's retry counter is shared by all popups of one loader.
        /// </summary>
        protected override string GetId(string popupInfo)
        {
            return "1";
        }

        protected override void TrackDownloadStarted(string popupInfo)
        {
        }
    }
}
