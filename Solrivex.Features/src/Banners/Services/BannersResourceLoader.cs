/*
 * Downloads, caches and builds the views for marketing banners. Each banner has one optional main
 * scene and one or more sub-banner resources. Every resource becomes a download task with the id
 * "{bannerId}_{n}", where n is 0 for the scene and i+1 for sub-banner i. StartLoadingResource
 * queues these downloads and records them in _resDownloads. The download manager's state events
 * then turn completions into BannerLoaded and failures into error events. IsLoaded,
 * CreatePopupView and DownloadAndCreatePopupView rebuild the same task ids to check for files on
 * disk, so every method must derive ids the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.Features.Banners.ClientEvents;
using Solrivex.Features.Banners.UI;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse.Scene;

namespace Solrivex.Features.Banners.Services
{
    public class BannersResourceLoader : IPopupResourceLoader<AdsBannerDTO, BannerView>, IDisposable
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("BannersResourceLoader");

        private const string TypeBanner = "BANNER";
        private const string SceneName = "places{0}.scene";
        private const string ZipExt = ".zip";

        private readonly IDownloadManager _downloadManager;
        private readonly DownloadHelper _downloadHelper;
        private readonly IDownloadResourceLoader _downloadResourceLoader;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IViewFactory _viewFactory;
        private readonly IAnalyticsService _analytics;

        /// <summary>
        /// Tasks recreated later must match the stored keys, so the custom comparer decides key
        /// equality. The scene is stored with index 0 and sub-banner i with index i, but the
        /// handler reads only the banner.
        /// </summary>
        private readonly Dictionary<IDownloadTask, Tuple<AdsBannerDTO, int>> _resDownloads = new Dictionary<IDownloadTask, Tuple<AdsBannerDTO, int>>(new DownloadTaskEqualityComparer());

        /// <summary>
        /// Ids of banners already proven loadable; guarded by a lock because IsLoaded can run from
        /// more than one caller.
        /// </summary>
        private readonly HashSet<int> _loadedBanners = new HashSet<int>();

        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check when nobody has
        /// subscribed.
        /// </summary>
        public event Action BannerLoaded = () => {};

        public BannersResourceLoader(IDownloadManager downloadManager,
            DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader,
            IDownloadTaskCreator downloadTaskCreator,
            IViewFactory viewFactory,
            IAnalyticsService analytics)
        {
            _downloadManager = downloadManager;
            _downloadHelper = downloadHelper;
            _downloadResourceLoader = downloadResourceLoader;
            _downloadTaskCreator = downloadTaskCreator;
            _viewFactory = viewFactory;
            _analytics = analytics;
            // This subscription lasts until Dispose removes it.
            _downloadManager.DownloadStateChanged += OnDownloadStateChanged;
        }

        public bool IsLoaded(AdsBannerDTO popupInfo)
        {
            // A banner with no sub-banner resources is never treated as loaded, whatever state its
            // scene is in.
            if (popupInfo == null || popupInfo.SceneResources == null || popupInfo.SceneResources.Count == 0)
            {
                return false;
            }
            lock (_loadedBanners)
            {
                // A missing id reads as 0 here and in every task id below.
                if (_loadedBanners.Contains(popupInfo.Id.GetValueOrDefault()))
                {
                    return true;
                }
            }
            // A null task means the banner has no scene, which does not block loading; a scene
            // that exists but is not downloaded does.
            var task = CreateDownloadTask(popupInfo.Id.GetValueOrDefault(), 0, popupInfo.Scene);
            if (task != null && !_downloadHelper.IsLoaded(task))
            {
                return false;
            }
            for (int i = 0; i < popupInfo.SceneResources.Count; i++)
            {
                // The only proof of loadability is actually building a sub-banner node, which is
                // then disposed at once. The first success caches the banner id so later calls
                // skip this work.
                var node = LoadSubBanner(popupInfo, i);
                if (node != null)
                {
                    node.Dispose();
                    lock (_loadedBanners)
                    {
                        _loadedBanners.Add(popupInfo.Id.GetValueOrDefault());
                    }
                    return true;
                }
            }
            return false;
        }

        public void StartLoadingResource(AdsBannerDTO popupInfo)
        {
            if (popupInfo == null ||
                popupInfo.SceneResources == null ||
                popupInfo.SceneResources.Count == 0)
                return;

            var task = CreateDownloadTask(popupInfo.Id.GetValueOrDefault(), 0, popupInfo.Scene);
            if (task != null)
            {
                // The scene is queued first; if the helper refuses to start it, the method returns
                // and no sub-banner downloads are queued.
                _resDownloads[task] = new Tuple<AdsBannerDTO, int>(popupInfo, 0);
                if (!_downloadHelper.StartDownloadingResource(task))
                    return;
            }

            for (int i = 0; i < popupInfo.SceneResources.Count; i++)
            {
                var subTask = CreateDownloadTask(popupInfo.Id.GetValueOrDefault(), i + 1, popupInfo.SceneResources[i].ResourceLocation);
                if (subTask != null)
                {
                    _resDownloads[subTask] = new Tuple<AdsBannerDTO, int>(popupInfo, i);
                    _downloadHelper.StartDownloadingResource(subTask);
                }
                else
                {
                    // A blank sub-banner location cannot form a task, so it is reported as an
                    // error event instead of being downloaded.
                    _analytics.TrackEvent(new MarketingAreaBannerErrorEvent(popupInfo.Id.GetValueOrDefault(), popupInfo.SceneResources[i].ResourceLocation, "Wrong subbanner resource location"));
                }
            }
        }

        public void CleanupCache(List<AdsBannerDTO> popupInfo)
        {
            // Every cached banner download whose id is not "{bannerId}_{n}" with a banner in this
            // list is removed. For example, "42_1" is kept only if banner 42 is passed, and an
            // empty list removes all banner downloads.
            var activeDownloads = popupInfo.Select(p => p.Id.GetValueOrDefault().ToString()).ToList();
            foreach (var downloadInfo in _downloadManager.GetDownloadsByType(TypeBanner))
            {
                if (downloadInfo.Task == null)
                {
                    continue;
                }
                var parts = downloadInfo.Task.Id.Id.Split('_');
                if (parts.Length != 2 || !activeDownloads.Contains(parts[0]))
                {
                    _downloadHelper.RemoveDownloadingResource(downloadInfo.Task);
                }
            }
        }

        private IDownloadTask CreateDownloadTask(int bannerId, int subBannerNum, string uri)
        {
            if (string.IsNullOrWhiteSpace(uri))
            {
                return null;
            }
            // The cache file keeps the resource's extension, so for banner 42 sub-banner 0, a
            // ".zip" URL is stored as $CACHE/Banner/42_1.zip, which LoadSubBanner later uses to
            // choose scene loading.
            uri = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(uri);
            var bannerFileId = bannerId + "_" + subBannerNum;
            string localUri = Path.Combine("$CACHE", "Banner", bannerFileId + Path.GetExtension(uri));
            return new DownloadTask(new DownloadId(TypeBanner, bannerFileId), uri, localUri);
        }

        public BannerView CreatePopupView(AdsBannerDTO popupInfo)
        {
            if (popupInfo == null || popupInfo.SceneResources == null || popupInfo.SceneResources.Count == 0)
            {
                return null;
            }
            var sceneTask = CreateDownloadTask(popupInfo.Id.GetValueOrDefault(), 0, popupInfo.Scene);
            // The view is built only when the scene, if any, is downloaded and at least one
            // sub-banner is downloaded; otherwise null tells the caller to wait.
            if (sceneTask != null && !_downloadHelper.IsLoaded(sceneTask))
            {
                return null;
            }
            var downloadTasks = GetSubBannersTasks(popupInfo);
            if (!downloadTasks.Any(t => _downloadHelper.IsLoaded(t)))
            {
                return null;
            }
            BannerView control = null;
            if (sceneTask != null)
            {
                try
                {
                    // The main scene is read as "places1x2.scene" from the scene download.
                    control = _downloadResourceLoader.LoadPopupFromScene<BannerView>(sceneTask, string.Format(SceneName, "1x2"), true);
                }
                catch(Exception e)
                {
                    Log.Error("Error loading main banner scene from " + sceneTask.Uri, e);
                    _analytics.TrackEvent(new MarketingAreaBannerErrorEvent(popupInfo.Id.GetValueOrDefault(), sceneTask.Uri, "Scene load error " + e));
                    _analytics.LogException(e);
                }
            }
            if (control == null)
            {
                // Used when there is no scene or the scene failed to load, so a banner with
                // downloaded sub-banners still gets a default view.
                control = _viewFactory.CreateView<BannerView>();
            }
            control.SetupBannerConfig(popupInfo);
            return control;
        }

        /// <summary>
        /// Waits for the main scene, then polls every 100 ms until a sub-banner finishes. It gives
        /// up with null once no sub-banner download is still running and none has finished.
        /// </summary>
        public async Task<BannerView> DownloadAndCreatePopupView(AdsBannerDTO popupInfo)
        {
            if (popupInfo == null || popupInfo.SceneResources == null || popupInfo.SceneResources.Count == 0)
            {
                return null;
            }
            var sceneTask = CreateDownloadTask(popupInfo.Id.GetValueOrDefault(), 0, popupInfo.Scene);
            if (sceneTask != null)
            {
                // Waiting for the scene first means CreatePopupView will not reject the banner for
                // a scene that is still downloading.
                await _downloadHelper.GetDownloadTask(sceneTask).ConfigureAwait(false);
            }
            var downloadTasks = GetSubBannersTasks(popupInfo);
            // No sub-banner has a usable location, so there is nothing to poll for.
            if (downloadTasks.Count == 0)
            {
                return null;
            }
            do
            {
                if (downloadTasks.Any(t => _downloadHelper.IsLoaded(t)))
                {
                    return CreatePopupView(popupInfo);
                }
                await Task.Delay(100).ConfigureAwait(false);
            }
            while (downloadTasks.Any(t => _downloadHelper.IsRunning(t)));
            // Checks once more after the loop, since a download may complete between the last poll
            // and the running check.
            return downloadTasks.Any(t => _downloadHelper.IsLoaded(t)) ? CreatePopupView(popupInfo) : null;
        }

        private List<IDownloadTask> GetSubBannersTasks(AdsBannerDTO popupInfo)
        {
            var result = new List<IDownloadTask>();
            for (int i = 0; i < popupInfo.SceneResources.Count; i++)
            {
                var task = CreateDownloadTask(popupInfo.Id.GetValueOrDefault(), i + 1, popupInfo.SceneResources[i].ResourceLocation);
                if (task != null)
                {
                    result.Add(task);
                }
            }
            return result;
        }

        public Node LoadSubBanner(AdsBannerDTO banner, int index)
        {
            var task = CreateDownloadTask(banner.Id.GetValueOrDefault(), index + 1, banner.SceneResources[index].ResourceLocation);
            if (task == null)
            {
                return null;
            }
            if (!_downloadHelper.IsLoaded(task))
            {
                return null;
            }
            try
            {
                // A ".zip" resource is treated as a packed scene whose root scene is
                // "scene.scene"; any other resource is loaded as a plain texture.
                if (task.Uri.EndsWith(ZipExt))
                {
                    return _downloadResourceLoader.LoadScene(task, "scene.scene");
                }

                return _downloadResourceLoader.LoadTextureRenderer(task);
            }
            catch (Exception e)
            {
                Log.Error("Error loading banner", e);
                _analytics.LogException(e);
                _analytics.TrackEvent(new MarketingAreaBannerErrorEvent(banner.Id.GetValueOrDefault(), task.Uri, "Subbanner load error "+ e ));
                return null;
            }
        }

        public bool IsLoading(AdsBannerDTO banner, int index)
        {
            var task = CreateDownloadTask(banner.Id.GetValueOrDefault(), index + 1, banner.SceneResources[index].ResourceLocation);
            if (task == null)
            {
                return false;
            }
            // A sub-banner with a blank location counts as not loading.
            return _downloadHelper.IsRunning(task);
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs e)
        {
            if (e.State == DownloadState.Failed)
            {
                // Only downloads queued through StartLoadingResource are reported; other banner
                // downloads, such as cached ones checked by IsLoaded, raise nothing here.
                if (_resDownloads.ContainsKey(e.Task))
                {
                    var res = _resDownloads[e.Task];
                    _analytics.TrackEvent(new MarketingAreaBannerErrorEvent(res.Item1.Id.GetValueOrDefault(), e.Task.Uri, "Download error"));
                }
            }
            else if (e.State == DownloadState.Completed)
            {
                if (_resDownloads.ContainsKey(e.Task))
                {
                    // Fires once for each completed scene or sub-banner download, not once per
                    // banner.
                    BannerLoaded();
                }
            }
        }

        public void Dispose()
        {
            _downloadManager.DownloadStateChanged -= OnDownloadStateChanged;
        }
    }
}
