using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Tests.Lobby;
using Solrivex.Tests.Start;
using Xunit;

namespace Solrivex.Tests.Common
{
    /// <summary>
    /// The client events kept in $Dev/ClientEvents until a flush uploads them to the events service.
    /// </summary>
    public class ClientEventsTrackerTests : IDisposable
    {
        readonly TempDeviceFileSystem _device = new TempDeviceFileSystem();

        public void Dispose() => _device.Dispose();

        /// <summary>
        /// When the events service cannot be reached, Flush ends and the events stay stored for
        /// the next flush.
        /// </summary>
        [Fact]
        public async Task A_failed_upload_ends_the_flush_and_keeps_the_events()
        {
            var standIns = new StandIns();
            standIns.Answers["GetDeviceInfo"] = Task.FromResult(new DeviceAuthorizationInfo { Os = "Android", OsVersion = "14" });
            var settingsManager = new SettingsManager(_device.Local(), new FileSystemLock());
            var urls = new EventsUrlStorage(settingsManager);
            urls.StoreUrl($"http://127.0.0.1:{LaunchedApp.FreePort()}/uploadMultipartServlet");
            var settings = new ClientEventsTrackerSettings(standIns.Of<IClientProperties>(), urls);
            // The sender uses only its handling of lost connections.
            var handler = new ExceptionHandlerFacade(new Dictionary<string, Type>(), null, null, null, null, new RecordingAnalytics(),
                null, null, null, null, null, null, standIns.Of<IConnectionTypeProvider>(), null, null);
            var storage = new EventsStorage(settings, _device.Local());
            storage.Write("u1,login\n");
            storage.Write("u1,spin\n");
            var stored = storage.Length;

            using (var tracker = new ClientEventsTracker(null, null, new ClientEventsSender(settings, handler, standIns.Of<IDeviceInfoProvider>()),
                storage, settings, null, standIns.Of<IAuthorizationHolder>()))
            {
                var flush = tracker.Flush();
                Assert.Same(flush, await Task.WhenAny(flush, Task.Delay(10000)));
                Assert.Equal(stored, storage.Length);
            }
        }
    }
}
