/*
 * Serves user avatars on top of IconProviderBase, using the avatar cache as its download history.
 * Tasks are built by IDownloadTaskCreator from a social id and size, or from a URL. Each public
 * method converts its arguments into such a task and hands it to the base lookup, download or
 * readiness methods. Because social-id tasks include the size in their id, one user at two sizes
 * has two cache records and two files.
 */
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Pulse;
using Pulse.Graphics;
using Scene = Pulse.Scene;

namespace Solrivex.Common.Downloading.Icons
{
	public class UserAvatarProvider : IconProviderBase, IUserAvatarProvider, IImageLoader
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("UserAvatarProvider");
		private readonly IAvatarCache _avatarCache;
        private readonly Solrivex.Common.Services.ILocalFileSystem _localFileSystem;
        private readonly IDownloadTaskCreator _downloadTaskCreator;

		public UserAvatarProvider(IDownloadManager downloadManager, IAvatarCache avatarCache, Solrivex.Common.Services.ILocalFileSystem localFileSystem, IDownloadTaskCreator downloadTaskCreator, IDownloadResourceLoader downloadResourceLoader) :
			base(downloadManager, localFileSystem, downloadResourceLoader)
		{
			_avatarCache = avatarCache;
		    _localFileSystem = localFileSystem;
		    _downloadTaskCreator = downloadTaskCreator;
		    // Runs after the base constructor has subscribed to download events. Any avatar
		    // records and files left from earlier are discarded before first use.
		    ClearCache();
        }

        private void ClearCache()
        {
            // The cache records are cleared before the directory work, so they are gone even if
            // deleting the directory fails below.
            _avatarCache.Clear();
            var avaDir = _localFileSystem.GetDirectory(System.IO.Path.Combine("$CACHE", "Ava"));
            try
            {
                if (avaDir.Exists)
                {
                    // Delete(true) removes the directory with its contents. Create then recreates
                    // it empty, so later downloads have a folder to write to. Errors are only
                    // logged.
                    avaDir.Delete(true);
                }
                avaDir.Create();
            }
            catch (System.Exception e)
            {
                Log.Error("Exception while clearing icon cache", e);
            }
        }

        protected override IDownloadHistory DownloadHistory => _avatarCache;

        public Task<Texture2D> GetIcon(UserDTO user, Size size)
        {
            return GetIcon(_downloadTaskCreator.GetAvatarBySocialIdTask(user.SocialId, size));
        }

        public bool IsIconReady(UserDTO user, Size size)
        {
            return IsIconReady(_downloadTaskCreator.GetAvatarBySocialIdTask(user.SocialId, size));
        }

        public bool IsIconReady(string socialId, Size size)
        {
            return IsIconReady(_downloadTaskCreator.GetAvatarBySocialIdTask(socialId, size));
        }

        public Task<Texture2D> GetIcon(string socialId, Size size)
        {
            return GetIcon(_downloadTaskCreator.GetAvatarBySocialIdTask(socialId, size));
        }

        public Texture2D TryGetIcon(string socialId, Size avatarSize)
        {
            return TryGetIcon(_downloadTaskCreator.GetAvatarBySocialIdTask(socialId, avatarSize));
        }

        /// <summary>
        /// Returns nothing. The base skips a task it has already started, and on completion its
        /// state-changed handler stores the task in the avatar cache.
        /// </summary>
        public void StartDownloadingIcon(string socialId, Size avatarSize)
        {
            var download = _downloadTaskCreator.GetAvatarBySocialIdTask(socialId, avatarSize);
            StartDownloading(download);
        }

        /// <summary>
        /// Rebuilds the URL task only to get its destination $CACHE/Ava/&lt;userId&gt;.png. Only
        /// the download manager entry and that file are affected, not the avatar cache record.
        /// </summary>
        public void RemoveDownloadByUrl(string userId, string avatarUrl)
        {
            var download = _downloadTaskCreator.GetAvatarByUrlTask(userId, avatarUrl);
            DownloadManager.RemoveDownload(download);
            var file = FileSystem.GetFile(download.Destination);
            file.TryToDelete();
        }

        /// <summary>
        /// With no URL, the task is keyed by social id and size, for example "42_64x64". With a
        /// URL, it is keyed by the social id alone, for example "42", and avatarSize is not used.
        /// </summary>
        public Task<Texture2D> GetIcon(string socialId, Size avatarSize, string url)
        {
            var download = url == null
                    ? _downloadTaskCreator.GetAvatarBySocialIdTask(socialId, avatarSize)
                    : _downloadTaskCreator.GetAvatarByUrlTask(socialId, url);
            return GetIcon(download);
        }
    }
}
