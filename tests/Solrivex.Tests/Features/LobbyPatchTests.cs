using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Downloading;
using Solrivex.Features.Patches;
using Solrivex.Tests.Common;
using Xunit;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// The lobby patch download as PatchLobbyOperation sets it up: its files are queued under the
    /// config's folder URL (trailing '/' trimmed) into "$PATCH", and one PatchDownloader fetches
    /// them.
    /// </summary>
    public class LobbyPatchTests
    {
        static PatchQueuedDownloads Queue() =>
            new PatchQueuedDownloads(new List<PatchItemConfig> { new PatchItemConfig { file = "a.png", hash = "h1" } }, "https://cdn.test/lobby", "$PATCH");

        [Fact]
        public void A_patch_file_is_fetched_from_the_lobby_folder_into_the_patch_folder()
        {
            var task = Queue().GetNextTask();

            Assert.Equal("https://cdn.test/lobby/a.png", task.Uri);
            Assert.Equal(Path.Combine("$PATCH", "a.png"), task.Destination);
        }

        /// <summary>
        /// A file that keeps failing ends the download as Failed once its retries are spent, so
        /// the patch is not recorded as ready.
        /// </summary>
        [Fact]
        public async Task A_file_that_keeps_failing_ends_the_download_as_failed()
        {
            // Every download fails, reported from its own thread.
            var downloads = new Fetcher();
            downloads.Starting = task => Task.Run(() => downloads.End(task, DownloadState.Failed));
            var downloader = new PatchDownloader(downloads, Queue(), new CompositeDownloadWatcher(), new ConnectionTypeProviderStub());

            var run = downloader.Download();

            Assert.Same(run, await Task.WhenAny(run, Task.Delay(5000)));
            Assert.Equal(DownloadState.Failed, await run);
        }
    }
}
