/*
 * These tests run downloads end to end over the fixtures. A FileDownloader fetches through
 * RangeServer into a temporary device folder, with DownloadManager and DownloadHelper above it and
 * the download records kept through a settings manager; a priority queue and the machine
 * downloader are driven through Fetcher. The transfer tests download the same ten-byte pack and
 * wait on tasks or state events with a ten-second limit. They then check the file on disk, the
 * ranges the server saw, the manager's state and the analytics events. The queue and machine tests
 * report completion by hand through Fetcher.End instead of fetching anything.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Downloading;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Xunit;

namespace Solrivex.Tests.Common
{
    /// <summary>
    /// The download job as the lobby wires it: DownloadHelper over DownloadManager over
    /// FileDownloader, with the download records kept in the settings files; and the download
    /// queue, with the machine downloader over it.
    /// </summary>
    public class DownloadFlowTests : IDisposable
    {
        /// <summary>
        /// With a chunk size of 4, the ten-byte content is fetched as three ranged requests
        /// starting at 0, 4 and 8, the last one two bytes long.
        /// </summary>
        class SmallChunks : IDownloadingParams
        {
            public int BufferSize => 2;
            public int ChunkSize => 4;
        }

        readonly TempDeviceFileSystem _device = new TempDeviceFileSystem();
        readonly RecordingAnalytics _analytics = new RecordingAnalytics();
        /// <summary>
        /// The served content is the bytes 1 through 10.
        /// </summary>
        readonly RangeServer _server = new RangeServer(Enumerable.Range(1, 10).Select(i => (byte)i).ToArray());
        readonly LocalFileSystem _files;
        readonly DownloadManager _manager;
        readonly DownloadHelper _helper;

        public DownloadFlowTests()
        {
            _files = _device.Local();
            var downloadsList = new CurrentDownloadsList(new SettingsManager(_files, new FileSystemLock()), _analytics);
            // The server doubles as the HTTP client factory, so every request the downloader makes
            // reaches RangeServer.SendAsync.
            var downloader = new FileDownloader(_server, _files, new SmallChunks(), _analytics);
            _manager = new DownloadManager(downloader, downloadsList);
            _helper = new DownloadHelper(_manager, _files, _analytics);
        }

        public void Dispose()
        {
            // The manager is disposed before the temporary folder is deleted.
            _manager.Dispose();
            _device.Dispose();
        }

        /// <summary>
        /// Each call builds a new task with the same id and destination; the tests pass these fresh
        /// copies to ask about a download that was started with another copy. The host does not
        /// matter, since RangeServer looks only at the path.
        /// </summary>
        static DownloadTask Pack(string path = RangeServer.Path) =>
            new DownloadTask(new DownloadId("GAME", "7"), "http://cdn.test" + path, Path.Combine("$GAMES", "7.zip"));

        /// <summary>
        /// SubstituteVars turns $GAMES into a path under the temporary root.
        /// </summary>
        byte[] Destination() => File.ReadAllBytes(_files.SubstituteVars(Path.Combine("$GAMES", "7.zip")));

        [Fact]
        public async Task A_file_is_fetched_chunk_by_chunk_and_recorded_as_completed()
        {
            var loaded = await _helper.GetDownloadTask(Pack(), startDownload: true).WaitAsync(TimeSpan.FromSeconds(10));

            Assert.True(loaded);
            Assert.Equal(_server.Content, Destination());
            // The three starts at 0, 4 and 8 show that the file came in chunks of four bytes.
            Assert.Equal(new long[] { 0, 4, 8 }, _server.RangeStarts);
            Assert.True(_helper.IsLoaded(Pack()));
            // The single diagnostic event reports completion, with 10, the file size, and 3, which
            // equals the number of ranged requests made.
            var diag = _analytics.Models("download_diag").Single();
            Assert.Equal("completed", diag.EventValue);
            Assert.Equal("10", diag.AdditionalParams);
            Assert.Equal("3", diag.TransactionId);
        }

        [Fact]
        public async Task A_missing_file_ends_as_not_found_and_leaves_nothing_on_disk()
        {
            // The server answers 404 for this path, since it serves only RangeServer.Path.
            var loaded = await _helper.GetDownloadTask(Pack("/files/gone.zip"), startDownload: true).WaitAsync(TimeSpan.FromSeconds(10));

            Assert.False(loaded);
            Assert.False(_files.GetFile(Path.Combine("$GAMES", "7.zip")).Exists);
            // Unknown shows that the failed download left no record behind.
            Assert.Equal(DownloadState.Unknown, _manager.GetDownloadState(Pack("/files/gone.zip")));
        }

        [Fact]
        public async Task A_stopped_download_keeps_its_bytes_and_goes_on_from_them()
        {
            // The first chunk, bytes 0-3, is served, while the request from byte 4 hangs until it
            // is cancelled.
            _server.HoldFrom = 4;
            var suspended = new TaskCompletionSource<DownloadStateChangedArgs>();
            var progressed = new TaskCompletionSource<bool>();
            // The handler is subscribed before the start so that no state change is missed; the
            // first Downloading state shows the download is under way.
            _manager.DownloadStateChanged += a =>
            {
                if (a.State == DownloadState.Downloading) progressed.TrySetResult(true);
                if (a.State == DownloadState.Suspended) suspended.TrySetResult(a);
            };

            _manager.StartDownload(Pack());
            await progressed.Task.WaitAsync(TimeSpan.FromSeconds(10));
            // Stopping cancels the held request for byte 4 onward.
            _manager.StopDownload(Pack());
            var paused = await suspended.Task.WaitAsync(TimeSpan.FromSeconds(10));

            // The suspended state carries the four bytes already kept and the full size of ten.
            Assert.Equal(4, paused.LoadedBytes);
            Assert.Equal(10, paused.Size);
            Assert.Equal(DownloadState.Suspended, _manager.GetDownloadState(Pack()));

            _server.HoldFrom = null;
            _server.RangeStarts.Clear();
            var loaded = await _helper.GetDownloadTask(Pack(), startDownload: true).WaitAsync(TimeSpan.FromSeconds(10));

            Assert.True(loaded);
            // The resumed fetch asks from byte 4, not from the start.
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
            // No request reached the server, so the record of the finished download alone answered
            // the wait.
            Assert.Empty(_server.RangeStarts);
        }

        /// <summary>
        /// The queue on Wi-Fi runs only its top task: a lower-priority start leaves the top one
        /// running, and once it completes the next by priority runs.
        /// </summary>
        [Fact]
        public void The_queue_runs_its_tasks_by_priority()
        {
            var fetcher = new Fetcher();
            var queue = new QueuedDownloadManager(fetcher, new QueuedDownloadStrategy(new ConnectionTypeProviderStub()));
            DownloadTask medium = Pack("/m.zip"), high = Pack("/h.zip"), low = Pack("/l.zip");

            // Medium starts first, while nothing runs; high then takes the top place, and low
            // ranks below both.
            queue.StartDownload(medium, DownloadPriority.Medium);
            queue.StartDownload(high, DownloadPriority.High);
            queue.StartDownload(low, DownloadPriority.Low);
            fetcher.End(high, DownloadState.Completed);

            Assert.DoesNotContain(low, fetcher.Started);
            // Low never starts; the last two starts are high and then medium, which runs once high
            // completes.
            Assert.Equal(new IDownloadTask[] { high, medium }, fetcher.Started.TakeLast(2));
        }

        /// <summary>
        /// A machine pack that completes but fails its archive test is stored as Broken, not as
        /// ready to start.
        /// </summary>
        [Fact]
        public void A_completed_machine_pack_that_is_no_archive_is_broken()
        {
            var fetcher = new Fetcher();
            var machines = Machines(fetcher, null);
            var machine = new Machine { Id = "7", AssetsLocation = "http://cdn.test/slot7" };

            machines.DownloadMachine(machine);
            var pack = _files.SubstituteVars(MachineManager.GetDestination(machine));
            Directory.CreateDirectory(Path.GetDirectoryName(pack));
            // The bytes 1 to 10 do not form a zip archive, so the archive test after completion
            // fails.
            File.WriteAllBytes(pack, _server.Content);
            // Ending the single recorded start as Completed makes the downloader check the file
            // now on disk.
            fetcher.End(fetcher.Started.Single(), DownloadState.Completed);

            Assert.Equal(MachineState.Broken, machines.GetMachineStatus(machine).State);
        }

        /// <summary>
        /// A pack zipped as a stream keeps each entry's CRC and sizes in a data descriptor after
        /// its data (flag bit 3, zeros in the local header): a valid archive, ready to start.
        /// </summary>
        [Fact]
        public async Task A_completed_machine_pack_zipped_as_a_stream_is_ready()
        {
            var user = new UserInfoHolder(new Lazy<ILobbyService>(() => null));
            await user.UpdateUserInfo(new DetailedUserInfoDTO { User = new UserDTO { Level = 3 } });
            var fetcher = new Fetcher();
            var machines = Machines(fetcher, user);
            var machine = new Machine { Id = "7", AssetsLocation = "http://cdn.test/slot7" };
            // ZipArchive cannot seek back on this stream to patch the local header, so it writes
            // each entry's CRC and sizes in a data descriptor after the entry's data.
            var streamed = new Unseekable();
            using (var zip = new ZipArchive(streamed, ZipArchiveMode.Create))
            using (var entry = new StreamWriter(zip.CreateEntry("slot.json").Open()))
                entry.Write("{}");

            machines.DownloadMachine(machine);
            var pack = _files.SubstituteVars(MachineManager.GetDestination(machine));
            Directory.CreateDirectory(Path.GetDirectoryName(pack));
            // ToArray still works after the archive has closed the stream, since MemoryStream
            // keeps its buffer.
            File.WriteAllBytes(pack, streamed.ToArray());
            fetcher.End(fetcher.Started.Single(), DownloadState.Completed);

            Assert.Equal(MachineState.Downloaded, machines.GetMachineStatus(machine).State);
        }

        class Unseekable : MemoryStream
        {
            public override bool CanSeek => false;
        }

        MachineDownloader Machines(Fetcher fetcher, IUserInfoHolder user)
        {
            // Each call builds a fresh queue over the given Fetcher, so starts land in
            // fetcher.Started; the history keeps its records in the settings files under the
            // temporary root.
            var queue = new QueuedDownloadManager(fetcher, new QueuedDownloadStrategy(new ConnectionTypeProviderStub()));
            var history = new MachineDownloadHistory(new SettingsManager(_files, new FileSystemLock()), _analytics);
            return new MachineDownloader(queue, history, null, new ConnectionTypeProviderStub(), _analytics, user, _files, new DownloadingTimeMeter(queue));
        }
    }
}
