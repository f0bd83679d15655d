using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Downloading;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Xunit;

namespace Solrivex.Tests.Common
{
    /// <summary>
    /// The download job as the lobby wires it: DownloadHelper over DownloadManager over
    /// FileDownloader, with the download records kept in the settings files.
    /// </summary>
    public class DownloadFlowTests : IDisposable
    {
        class SmallChunks : IDownloadingParams
        {
            public int BufferSize => 2;
            public int ChunkSize => 4;
        }

        readonly TempDeviceFileSystem _device = new TempDeviceFileSystem();
        readonly RecordingAnalytics _analytics = new RecordingAnalytics();
        readonly RangeServer _server = new RangeServer(Enumerable.Range(1, 10).Select(i => (byte)i).ToArray());
        readonly LocalFileSystem _files;
        readonly DownloadManager _manager;
        readonly DownloadHelper _helper;

        public DownloadFlowTests()
        {
            _files = _device.Local();
            var downloadsList = new CurrentDownloadsList(new SettingsManager(_files, new FileSystemLock()), _analytics);
            var downloader = new FileDownloader(_server, _files, new SmallChunks(), _analytics);
            _manager = new DownloadManager(downloader, downloadsList);
            _helper = new DownloadHelper(_manager, _files, _analytics);
        }

        public void Dispose()
        {
            _manager.Dispose();
            _device.Dispose();
        }

        static DownloadTask Pack(string path = RangeServer.Path) =>
            new DownloadTask(new DownloadId("GAME", "7"), "http://cdn.test" + path, Path.Combine("$GAMES", "7.zip"));

        byte[] Destination() => File.ReadAllBytes(_files.SubstituteVars(Path.Combine("$GAMES", "7.zip")));

        [Fact]
        public async Task A_file_is_fetched_chunk_by_chunk_and_recorded_as_completed()
        {
            var loaded = await _helper.GetDownloadTask(Pack(), startDownload: true).WaitAsync(TimeSpan.FromSeconds(10));

            Assert.True(loaded);
            Assert.Equal(_server.Content, Destination());
            Assert.Equal(new long[] { 0, 4, 8 }, _server.RangeStarts);
            Assert.True(_helper.IsLoaded(Pack()));
            var diag = _analytics.Models("download_diag").Single();
            Assert.Equal("completed", diag.EventValue);
            Assert.Equal("10", diag.AdditionalParams);
            Assert.Equal("3", diag.TransactionId);
        }

        [Fact]
        public async Task A_missing_file_ends_as_not_found_and_leaves_nothing_on_disk()
        {
            var loaded = await _helper.GetDownloadTask(Pack("/files/gone.zip"), startDownload: true).WaitAsync(TimeSpan.FromSeconds(10));

            Assert.False(loaded);
            Assert.False(_files.GetFile(Path.Combine("$GAMES", "7.zip")).Exists);
            Assert.Equal(DownloadState.Unknown, _manager.GetDownloadState(Pack("/files/gone.zip")));
        }

        [Fact]
        public async Task A_stopped_download_keeps_its_bytes_and_goes_on_from_them()
        {
            _server.HoldFrom = 4;
            var suspended = new TaskCompletionSource<DownloadStateChangedArgs>();
            var progressed = new TaskCompletionSource<bool>();
            _manager.DownloadStateChanged += a =>
            {
                if (a.State == DownloadState.Downloading) progressed.TrySetResult(true);
                if (a.State == DownloadState.Suspended) suspended.TrySetResult(a);
            };

            _manager.StartDownload(Pack());
            await progressed.Task.WaitAsync(TimeSpan.FromSeconds(10));
            _manager.StopDownload(Pack());
            var paused = await suspended.Task.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Equal(4, paused.LoadedBytes);
            Assert.Equal(10, paused.Size);
            Assert.Equal(DownloadState.Suspended, _manager.GetDownloadState(Pack()));

            _server.HoldFrom = null;
            _server.RangeStarts.Clear();
            var loaded = await _helper.GetDownloadTask(Pack(), startDownload: true).WaitAsync(TimeSpan.FromSeconds(10));

            Assert.True(loaded);
            Assert.Equal(4, _server.RangeStarts.First());
            Assert.Equal(_server.Content, Destination());
        }

        [Fact]
        public async Task Waiting_for_a_download_that_already_finished_answers_at_once()
        {
            Assert.True(await _helper.GetDownloadTask(Pack(), startDownload: true).WaitAsync(TimeSpan.FromSeconds(10)));
            _server.RangeStarts.Clear();

            var again = await _helper.GetDownloadTask(Pack(), startDownload: false).WaitAsync(TimeSpan.FromSeconds(10));

            Assert.True(again);
            Assert.Empty(_server.RangeStarts);
        }
    }
}
