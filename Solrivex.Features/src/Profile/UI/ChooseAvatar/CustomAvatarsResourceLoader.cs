/*
 * Downloads custom avatar packages and builds their scene nodes, and offers a do-nothing loader
 * that implements the same interface. CustomAvatarsResourceLoader turns an avatar id into a
 * location through the avatar holder, expands it to a URL, and caches the download under a path
 * keyed by the URL's last segment. Creating a node loads the scene named after the avatar's media
 * id, either after awaiting the download or straight away from what is already available.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Features.Common;
using Solrivex.Features.Profile.Services;
using Solrivex.Network.Api.UserService.Dto;
using Pulse.Scene;
using System;
using System.IO;

namespace Solrivex.Features.Profile.UI.ChooseAvatar
{
    /// <summary>
    /// Every member reports nothing loaded or loading and returns null, so the task methods give
    /// callers a null Task rather than a completed one.
    /// </summary>
    public class EmptyAvatarsResourceLoader : ICustomAvatarsResourceLoader
    {
        public bool IsLoaded(int popupInfo)
        {
            return false;
        }

        public void StartLoadingResource(int popupInfo)
        {
        }

        public void CleanupCache(System.Collections.Generic.List<int> popupInfo)
        {
        }

        public Node CreatePopupView(int popupInfo)
        {
            return null;
        }

        public Task<Node> DownloadAndCreatePopupView(int popupInfo)
        {
            return null;
        }

        public bool IsLoading(int customAvatarId)
        {
            return false;
        }

        public void LoadIfNeeded(int customAvatarId)
        {
        }

        public Task<Node> CreateCustomAvatar(int customAvatarId)
        {
            return null;
        }

        public Node TryCreateCustomAvatar(int customAvatarId)
        {
            return null;
        }
    }

    public class CustomAvatarsResourceLoader : PopupResourceLoader<int, Node>, ICustomAvatarsResourceLoader
    {
        /// <summary>
        /// Download type name, also used as the cache subfolder and as the DownloadId category.
        /// </summary>
        public const string TypeCustomAvatars = "CustomAvatarsStore";

        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly DownloadHelper _downloadHelper;
        private readonly IDownloadingTimeMeter _downloadingTimeMeter;
        private readonly IUserAvatarsHolder _avatarsHolder;

        public CustomAvatarsResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics, IDownloadTaskCreator downloadTaskCreator,
            IDownloadResourceLoader downloadResourceLoader, DownloadHelper downloadHelper, IDownloadingTimeMeter downloadingTimeMeter,
            IUserAvatarsHolder avatarsHolder)
            :
            base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _downloadTaskCreator = downloadTaskCreator;
            _downloadHelper = downloadHelper;
            _downloadingTimeMeter = downloadingTimeMeter;
            _avatarsHolder = avatarsHolder;
        }

        protected override DownloadTask CreateDownloadTask(int customAvatarId)
        {
            var avatar = _avatarsHolder.GetAvatar(customAvatarId);
            var url = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(avatar.Location);
            // The file name is the text after the last slash: a URL ending in /pack/a1.zip gives
            // a1.zip, and a URL with no slash gives the whole URL.
            var fileName = url.Substring(url.LastIndexOf('/') + 1);
            var path = Path.Combine("$CACHE", TypeCustomAvatars, fileName);
            return new DownloadTask(new DownloadId(TypeCustomAvatars, fileName), url, path);
        }

        protected override void TrackDownloadStarted(int customAvatarId)
        {
        }

        /// <summary>
        /// Derives the same file name as CreateDownloadTask, so the resource id matches the cached
        /// file.
        /// </summary>
        protected override string GetId(int customAvatarId)
        {
            var avatar = _avatarsHolder.GetAvatar(customAvatarId);
            var url = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(avatar.Location);
            return url.Substring(url.LastIndexOf('/') + 1);
        }

        protected override string DownloadType => TypeCustomAvatars;

        public bool IsLoading(int customAvatarId)
        {
            // A task is rebuilt from the id only to ask the helper whether an equal download is
            // running.
            var downloadTask = CreateDownloadTask(customAvatarId);
            if (downloadTask == null)
                return false;

            return _downloadHelper.IsRunning(downloadTask);
        }

        public void LoadIfNeeded(int customAvatarId)
        {
            var downloadTask = CreateDownloadTask(customAvatarId);
            // Clears the helper's record of this resource first, then starts a download only when
            // none is running and the file is not loaded.
            _downloadHelper.RemoveDownloadingResource(downloadTask);

            if (!_downloadHelper.IsRunning(downloadTask) && !_downloadHelper.IsLoaded(downloadTask))
            {
                _downloadHelper.StartDownloadingResource(downloadTask);
            }
        }

        public async Task<Node> CreateCustomAvatar(int customAvatarId)
        {
            // An unknown id returns null without touching the download system.
            var avatar = _avatarsHolder.GetAvatar(customAvatarId);
            if (avatar == null)
            {
                return null;
            }

            // Because of ConfigureAwait(false), the node creation after the await may run off the
            // calling context.
            await DownloadResource(customAvatarId).ConfigureAwait(false);
            return InnerCreatePopupView<Node>(customAvatarId, avatar.MediaId+".scene");
        }

        public Node TryCreateCustomAvatar(int customAvatarId)
        {
            var avatar = _avatarsHolder.GetAvatar(customAvatarId);
            if (avatar == null)
            {
                return null;
            }

            // Skips the download and builds the node from whatever the base loader can open now.
            return InnerCreatePopupView<Node>(customAvatarId, avatar.MediaId + ".scene");
        }
    }
}
