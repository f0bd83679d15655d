using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations.ClientEvents;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Tests.Lobby;
using Xunit;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// The popup of a reward that names its own resource: each resource is downloaded under its
    /// own id and into its own cache file.
    /// </summary>
    public class CompensationRewardResourceTests
    {
        /// <summary>A download manager that finishes each started download at once.</summary>
        class InstantDownloads : IDownloadManager
        {
            /// <summary>
            /// Keeps every task passed to StartDownload in order, including repeats; the test
            /// counts and compares these.
            /// </summary>
            public readonly List<IDownloadTask> Started = new List<IDownloadTask>();
            /// <summary>
            /// Keyed by the string form of a download id; a later start with the same id replaces
            /// the earlier task.
            /// </summary>
            private readonly Dictionary<string, IDownloadTask> _done = new Dictionary<string, IDownloadTask>();

            /// <summary>
            /// Starts with an empty handler so it is never null; nothing in this class raises it.
            /// </summary>
            public event Action<DownloadStateChangedArgs> DownloadStateChanged = a => { };

            public void StartDownload(IDownloadTask downloadTask)
            {
                Started.Add(downloadTask);
                _done[downloadTask.Id.ToString()] = downloadTask;
            }

            /// <summary>
            /// Completed only when the task stored for the id equals the one asked about, so a
            /// different task under the same id, or an unknown id, gives Unknown.
            /// </summary>
            public DownloadState GetDownloadState(IDownloadTask downloadTask) =>
                _done.TryGetValue(downloadTask.Id.ToString(), out var done) && done.Equals(downloadTask)
                    ? DownloadState.Completed : DownloadState.Unknown;

            public DownloadInfo GetDownloadInfo(IDownloadTask downloadTask) => GetDownloadInfo(downloadTask.Id);

            /// <summary>
            /// An id that was never started, or was removed, gives a DownloadInfo with a null task
            /// and the Unknown state.
            /// </summary>
            public DownloadInfo GetDownloadInfo(DownloadId downloadId) =>
                _done.TryGetValue(downloadId.ToString(), out var done)
                    ? new DownloadInfo(done, DownloadState.Completed) : new DownloadInfo(null, DownloadState.Unknown);

            /// <summary>
            /// Forgets the id, so later lookups report Unknown.
            /// </summary>
            public void RemoveDownload(IDownloadTask task) => _done.Remove(task.Id.ToString());
            public void StopDownload(IDownloadTask downloadTask) { }
            /// <summary>
            /// Nothing ever counts as running, because each download is done the moment it starts.
            /// </summary>
            public bool IsRunning(IDownloadTask downloadTask) => false;
            public void ResumeAll() { }
            public void PauseAll() { }
            public List<DownloadInfo> GetDownloadsByType(string downloadType) => new List<DownloadInfo>();
            public ValueTask DisposeAsync() => default;
        }

        [Fact]
        public async Task Two_rewards_with_different_resources_get_their_own_download_and_cache_file()
        {
            var services = new StandIns();
            services.Answers["GetFeatures"] = new List<IFeature>();
            var urls = HighRollerTooltipActionTests.Recorder<IDownloadTaskCreator>.Create(out var creator);
            creator.Answers["SubstituteUrlTemplateForPopupResource"] = args => args[0];
            var downloads = new InstantDownloads();
            var helper = new DownloadHelper(downloads, services.Of<ILocalFileSystem>(), services.Of<IAnalyticsService>());
            var loader = new CompensationResourceLoader(downloads, services.Of<IAnalyticsService>(), services.Of<IViewFactory>(),
                urls, helper, services.Of<IDownloadResourceLoader>(), services.Of<ICompensationClientEvents>(),
                services.Of<IDefaultSceneLoaderConfiguration>(), null, services.Of<IFeatureFactory>());

            await loader.GetView(new UserRewardDTO { Resource = "https://cdn.example.net/rewards/cashback.zip" });
            await loader.GetView(new UserRewardDTO { Resource = "https://cdn.example.net/rewards/freespins.zip" });

            // Two started tasks show that the second reward did not reuse the first reward's
            // download.
            Assert.Equal(2, downloads.Started.Count);
            Assert.NotEqual(downloads.Started[0].Id.ToString(), downloads.Started[1].Id.ToString());
            // For example, cashback.zip and freespins.zip must not share a cache file.
            Assert.NotEqual(downloads.Started[0].Destination, downloads.Started[1].Destination);
        }
    }
}
