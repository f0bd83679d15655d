/*
 * Downloads a popup's resource through DownloadHelper and builds the popup view from it, with
 * subclasses supplying how a popup info maps to a DownloadTask, its id and its download type.
 * Every public call re-derives the task from the popup info, so the mapping must be deterministic.
 * A failure while building a view removes the cached resource and retries the download once per
 * id, tracked in _loadAttempts. CleanupCache later drops cached downloads of this type that no
 * listed popup still maps to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Util;
using Solrivex.Lobby.Lobby;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.Features.Common
{
    public abstract class PopupResourceLoader<TPopupInfo, TView> : IPopupResourceLoader<TPopupInfo, TView>
        where TView : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupResourceLoader");

        private const string ZipExt = ".zip";
        /// <summary>
        /// A retry runs only while the stored count plus one is below this value. The first failure
        /// reads 0, computes 1, stores it and restarts; the second failure computes 2 and stops. So
        /// each id gets one restart.
        /// </summary>
        private const int MaxAttempt = 2;
        protected readonly IDownloadManager DownloadManager;
        protected readonly DownloadHelper DownloadHelper;
        private readonly IDownloadResourceLoader _downloadResourceLoader;
        protected readonly IAnalyticsService Analytics;

        protected PopupResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics, DownloadHelper downloadHelper, IDownloadResourceLoader downloadResourceLoader)
        {
            DownloadManager = downloadManager;
            Analytics = analytics;
            DownloadHelper = downloadHelper;
            _downloadResourceLoader = downloadResourceLoader;
        }

        protected abstract DownloadTask CreateDownloadTask(TPopupInfo popupInfo);
        protected abstract void TrackDownloadStarted(TPopupInfo popupInfo);
        protected abstract string DownloadType { get; }
        protected abstract string GetId(TPopupInfo popupInfo);

        protected virtual string SceneName => "scene.scene";

        private readonly Dictionary<string, int> _loadAttempts = new Dictionary<string, int>();

        /// <summary>
        /// Usage is tracked only when the helper reports that a download actually started.
        /// </summary>
        public virtual void StartLoadingResource(TPopupInfo popupInfo)
        {
            var downloadTask = CreateDownloadTask(popupInfo);
            Log.Info("Starting loading popup resource: " + (downloadTask == null ? "null" : downloadTask.ToString()));
            if (downloadTask == null) return; 
            if(!DownloadHelper.StartDownloadingResource(downloadTask)) return;
            TrackDownloadStarted(popupInfo);
        }

        public bool IsLoaded(TPopupInfo popupInfo)
        {
            var downloadTask = CreateDownloadTask(popupInfo);
            if(downloadTask == null) return false;
            return DownloadHelper.IsLoaded(downloadTask);
        }

        /// <summary>
        /// Every download of this type whose task equals no task derived from the messages is
        /// removed. A null list removes them all, because IsDownloadCurrent then returns false.
        /// </summary>
        public void CleanupCache(List<TPopupInfo> messages)
        {
            Log.Info("Cleaning cache " + GetType());
            var downloads = DownloadManager.GetDownloadsByType(DownloadType);
            foreach (var download in downloads)
            {
                if (!IsDownloadCurrent(messages, download))
                {
                    Log.Info("Removing download: " + download.Task);
                    DownloadHelper.RemoveDownloadingResource(download.Task);
                }
            }
        }

        private bool IsDownloadCurrent(List<TPopupInfo> messages, DownloadInfo download)
        {
            if (messages == null || download.Task == null) return false;
            return
                messages
                    .Select(CreateDownloadTask)
                    .Where(task => task != null)
                    .Any(task => task.Equals(download.Task));
        }

        /// <summary>
        /// The cached resource is removed before the attempt check. Even when no retry is left, the
        /// broken file does not stay cached.
        /// </summary>
        private void RestartLoadingResource(TPopupInfo popupInfo)
        {
            RemoveResourceIfLoaded(popupInfo);

            var id = GetId(popupInfo);
            var attempts = GetDownloadAttempts(id);

            Log.Info("Restarting loading popup resource: Id= " + id + "; Attempts= " + attempts);
            if (attempts < MaxAttempt)
            {
                _loadAttempts[id] = attempts;
                StartLoadingResource(popupInfo);
            }
        }

        /// <summary>
        /// An unseen id is first stored as 0, so the result is always at least 1.
        /// </summary>
        private int GetDownloadAttempts(string id)
        {
            if (!_loadAttempts.ContainsKey(id))
            {
                _loadAttempts[id] = 0;
            }
            var attempts = _loadAttempts[id] + 1;
            return attempts;
        }

        private void RemoveResourceIfLoaded(TPopupInfo popupInfo)
        {
            var downloadTask = CreateDownloadTask(popupInfo);
            if (downloadTask == null) return;

            try
            {
                DownloadHelper.RemoveDownloadingResource(downloadTask);
            }
            catch (Exception ex)
            {
                Analytics.LogException(ex);
            }
        }

        /// <summary>
        /// ConfigureAwait(false) means the view may be created off the caller's synchronization
        /// context.
        /// </summary>
        public async Task<TView> DownloadAndCreatePopupView(TPopupInfo popupInfo)
        {
            await DownloadResource(popupInfo).ConfigureAwait(false);
            return CreatePopupView(popupInfo); 
        }

        /// <summary>
        /// A popup that maps to no task gets an already completed task, so awaiting callers
        /// continue at once. Otherwise they get the helper's task for that download.
        /// </summary>
        public Task DownloadResource(TPopupInfo popupInfo)
        {
            StartLoadingResource(popupInfo);
            var downloadTask = CreateDownloadTask(popupInfo);
            if (downloadTask == null)
            {
                return Task.FromResult(VoidType.Value);
            }

            return DownloadHelper.GetDownloadTask(downloadTask);
        }

        public virtual TView CreatePopupView(TPopupInfo popupInfo)
        {
            return InnerCreatePopupView<TView>(popupInfo, SceneName);
        }

        protected TViewType InnerCreatePopupView<TViewType>(TPopupInfo popupInfo, string sceneName, bool sceneShouldExist = true) where TViewType : Node
        {
            return InnerCreatePopupViewByType<TViewType>(popupInfo, sceneName, sceneShouldExist);
        }

        protected Node InnerCreatePopupView(Type viewType, TPopupInfo popupInfo, string sceneName, bool sceneShouldExist = true)
        {
            return InnerCreatePopupViewByType(viewType, popupInfo, sceneName, sceneShouldExist);
        }

        private TViewType InnerCreatePopupViewByType<TViewType>(TPopupInfo popupInfo, string sceneName, bool sceneShouldExist)
            where TViewType : Node
        {
            var downloadTask = CreateDownloadTask(popupInfo);
            return InnerCreatePopupViewByType<TViewType>(downloadTask, popupInfo, sceneName, sceneShouldExist);
        }

        private Node InnerCreatePopupViewByType(Type viewType, TPopupInfo popupInfo, string sceneName, bool sceneShouldExist)
        {
            var downloadTask = CreateDownloadTask(popupInfo);
            return InnerCreatePopupViewByType(viewType, downloadTask, popupInfo, sceneName, sceneShouldExist);
        }

        /// <summary>
        /// Returns null when there is no task or the resource is not loaded yet. A load exception
        /// calls the subclass hook, logs, reports to analytics and schedules a retry, so callers
        /// only ever see null.
        /// </summary>
        protected TViewType InnerCreatePopupViewByType<TViewType>(DownloadTask downloadTask,
            TPopupInfo popupInfo, string sceneName, bool sceneShouldExist) where TViewType : Node
        {
            if (downloadTask == null) return null;
            if (DownloadHelper.IsLoaded(downloadTask))
            {
                try
                {
                    return InnerLoadPopup<TViewType>(downloadTask, sceneName, sceneShouldExist);
                }
                catch (Exception e)
                {
                    OnSceneInitializationError(popupInfo, sceneName, e);
                    Log.Error("Error creating popup view " + sceneName + ": " + downloadTask, e);
                    Analytics.LogException(e);
                    RestartLoadingResource(popupInfo);

                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Reflection finds the first generic method of that name whose first parameter is a
        /// DownloadTask, then closes it over viewType. A viewType that is not a Node fails in
        /// MakeGenericMethod.
        /// </summary>
        protected Node InnerCreatePopupViewByType(Type viewType, DownloadTask downloadTask,
            TPopupInfo popupInfo, string sceneName, bool sceneShouldExist)
        {
            var method = GetType().GetRuntimeMethods().First(m =>
                m.Name == "InnerCreatePopupViewByType" &&
                m.ContainsGenericParameters &&
                m.GetParameters()[0].ParameterType == typeof(DownloadTask));

            return (Node)method.MakeGenericMethod(viewType)
                .Invoke(this, new object[] {downloadTask, popupInfo, sceneName, sceneShouldExist});
        }

        /// <summary>
        /// A ".zip" destination, compared case-insensitively, is loaded as a scene archive, so
        /// "banner.ZIP" qualifies. Anything else loads as a texture only when the view type
        /// implements IPopupWithImage; otherwise no view is built.
        /// </summary>
        private TViewType InnerLoadPopup<TViewType>(DownloadTask downloadTask, string sceneName, bool sceneShouldExist) where TViewType : Node
        {
            if (string.Equals(ZipExt, Path.GetExtension(downloadTask.Destination), StringComparison.OrdinalIgnoreCase))
            {
                return _downloadResourceLoader.LoadPopupFromScene<TViewType>(downloadTask, sceneName, sceneShouldExist);
            }
            if (typeof(TViewType).IsAssignableTo<IPopupWithImage>())
            {
                return _downloadResourceLoader.LoadPopupFromTexture<TViewType>(downloadTask);
            }

            return null;
        }

        /// <summary>
        /// Runs before the error is logged and the retry starts.
        /// </summary>
        protected virtual void OnSceneInitializationError(TPopupInfo popupInfo, string sceneName, Exception exception) { }
    }
}
