/*
 * Checks that attribution data that fails to reach the advertisement service is kept and not
 * marked as sent. The test wires a real request pipeline (serializer, request service,
 * advertisement API service) to a fake server set up to answer with an error. It builds the
 * tracking service over settings in a temporary device file system, adds one provider's JSON and
 * runs Initialize. It then checks that a request went out, that the settings show nothing for that
 * provider, and that the stored data is still there.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Solrivex.Common.Attribution;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Advertisement;
using Solrivex.Tests.Network;
using Solrivex.Tests.Plugins;
using SlotTestEngine;
using Xunit;

namespace Solrivex.Tests.Common
{
    /// <summary>
    /// Attribution data that the app collected at start, sent to the advertisement service while the
    /// service is down.
    /// </summary>
    [Collection("NetworkConfig")]
    public class AttributionTrackingServiceTests : IDisposable
    {
        readonly TempDeviceFileSystem _device = new TempDeviceFileSystem();

        public void Dispose() => _device.Dispose();

        // find 94
        [Fact]
        public async Task A_failed_send_keeps_the_data_and_leaves_the_provider_unsent()
        {
            AttributionTracking.GetTrackingData();
            var settings = new SettingsManager(_device.Local(), new FileSystemLock());
            // The HTTP status is Bad Request while the JSON body carries its own error code and
            // message.
            var server = new FakeServer(HttpStatusCode.BadRequest, "{\"error\":{\"code\":500,\"message\":\"down\"}}");
            var requests = new ApiRequestService(new JsonSerializer(), new FakeServerClientFactory(server),
                new RequestSynchronizer(new RequestSynchronizerConfig()));
            var api = new AdvertisementApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), requests);
            var provider = new AttributionTrackingDataProvider(settings, new SignedInHolder(), new PluginProperties());
            var service = new AttributionTrackingService(api, new CelebrationSession(), provider);
            AttributionTracking.AddJsonData("appsflyer", "{\"af_status\":\"Organic\"}");

            try
            {
                // WaitAsync bounds the wait, so a hanging Initialize fails the test with a timeout
                // instead of stalling the run.
                await service.Initialize().WaitAsync(TimeSpan.FromSeconds(30));
            }
            finally
            {
                // Disposing in finally releases the service even when the wait throws.
                service.Dispose();
            }

            // A set Uri shows that a request reached the fake server.
            Assert.NotNull(server.Uri);
            Assert.False(settings.GetMainSection("AttributionTracking").KeyExists("appsflyer"));
            var kept = AttributionTracking.GetTrackingData();
            // Single with a predicate requires exactly one appsflyer entry, and its data must
            // match what was added.
            Assert.Equal("{\"af_status\":\"Organic\"}", Assert.Single(kept, d => d.ProviderName == "appsflyer").Data);
        }
    }
}
