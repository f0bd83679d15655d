/*
 * Downloads in-app message resources into the local cache and builds views from them, on top of
 * PopupResourceLoader. CreateDownloadTask maps a message to a URL and a cache path, and IsLoading,
 * GetDescription and TrackDownloadStarted each rebuild that task to locate the same download.
 * CreateInboxInappView waits for the resource before building the view from "sceneInbox.scene".
 * GetDescription reads description.json out of the downloaded zip and deserializes it.
 */
using System.IO;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Features.Common;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse.Json;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Inapps.Services
{
    public class InAppSceneResourceLoader : PopupResourceLoader<InAppMessageDTO, InAppView>, ISceneInAppResourceLoader, IBrowserInAppLoader
    {
        private const string TypeInApp = "INAPP";
        private const string DescriptionFileName = "description.json";
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly DownloadHelper _downloadHelper;
        private readonly IDownloadingTimeMeter _downloadingTimeMeter;
        private readonly IContentCache _contentCache;

        public InAppSceneResourceLoader(IDownloadManager downloadManager,
            IAnalyticsService analtytics,
            IDownloadTaskCreator downloadTaskCreator,
            IDownloadResourceLoader downloadResourceLoader,
            DownloadHelper downloadHelper,
            IDownloadingTimeMeter downloadingTimeMeter,
            IContentCache contentCache) : base(downloadManager, analtytics, downloadHelper, downloadResourceLoader)
        {
            _downloadTaskCreator = downloadTaskCreator;
            _downloadHelper = downloadHelper;
            _downloadingTimeMeter = downloadingTimeMeter;
            _contentCache = contentCache;
        }

        protected override DownloadTask CreateDownloadTask(InAppMessageDTO inAppMessage)
        {
            string url = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(inAppMessage.ResourceLocation);
            // The file is named by message id plus the URL's extension; id 42 with a URL ending in
            // ".zip" gives $CACHE/InApp/42.zip.
            string destination = Path.Combine("$CACHE", "InApp", inAppMessage.Id + Path.GetExtension(url));
            // The download id uses the id with null mapped to 0, the same form GetId returns.
            return new DownloadTask(new DownloadId(TypeInApp, inAppMessage.Id.GetValueOrDefault().ToString()), url, destination);
        }

        protected override void TrackDownloadStarted(InAppMessageDTO inApp)
        {
            // Metering is keyed on a newly built task for the same message; elapsed time is
            // reported in whole milliseconds together with the message id and resource location.
            _downloadingTimeMeter.StartMetering(CreateDownloadTask(inApp), t => Analytics.TrackEvent(new InappLoadingTimeEvent((int) t.TotalMilliseconds, inApp.Id, inApp.ResourceLocation)));
        }

        protected override string GetId(InAppMessageDTO popupInfo)
        {
            return popupInfo.Id.GetValueOrDefault().ToString();
        }

        protected override string DownloadType
        {
            get { return TypeInApp; }
        }

        /// <summary>
        /// Reports true only while the download helper sees the message's task as running; finished
        /// or never-started downloads give false.
        /// </summary>
        public bool IsLoading(InAppMessageDTO inappMessage)
        {
            var task = CreateDownloadTask(inappMessage);
            if (task == null) return false;
            return _downloadHelper.IsRunning(task);
        }

        public async Task<InboxInAppView> CreateInboxInappView(InAppMessageDTO message)
        {
            // The view is created only after the resource download completes.
            await DownloadResource(message).ConfigureAwait(false);
            return InnerCreatePopupView<InboxInAppView>(message, "sceneInbox.scene");
        }

        /// <summary>
        /// Returns null when the package isn't downloaded, lacks description.json, or the stream
        /// can't be opened.
        /// </summary>
        public BrowserInAppDescription GetDescription(InAppMessageDTO message)
        {
            var task = CreateDownloadTask(message);
            if(!DownloadHelper.IsLoaded(task)) return null;
            // The zip storage is opened only to test for the file and is disposed before the
            // content manager is taken.
            using (var zipStorage = _contentCache.CreateZipStorage(task.Destination))
            {
                if (!zipStorage.StreamExists(DescriptionFileName)) return null;
            }
            var contentManager = _contentCache.GetContentManagerFromZip(task.Destination);
            // DisposeAction releases the content manager after reading, including on the early
            // null return or a parse exception.
            using (new DisposeAction(() => _contentCache.ReleaseContentManager(task.Destination)))
            using (var stream = contentManager.OpenStream(DescriptionFileName))
            {
                if(stream == null) return null;
                var reader = new JsonReader();
                var json = reader.Read(stream);

                return JsonDeserializer.Deserialize<BrowserInAppDescription>(json);
            }
        }
    }
}
