/*
 * Uploads a stream of tracked events by posting its content, with a generated token header, to a
 * fixed HTTP endpoint. A new HttpClient is created and disposed on each call.
 */
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using Solrivex.Network;

namespace SlotTestEngine.dwh
{
    public class TestClientEventsSender : ClientEventsSender
    {
        public TestClientEventsSender(IClientEventsTrackerSettings settings, IExceptionHandlerFacade exceptionHandler, IDeviceInfoProvider deviceInfo) : base(settings, exceptionHandler, deviceInfo)
        {
        }

        public override async Task UploadEvents(Stream eventsStream)
        {
            using (var client = new HttpClient())
            {
                var content = await GetInnerContent(eventsStream);
                // TryAddWithoutValidation skips header format checks and returns false instead of
                // throwing if the header cannot be added.
                client.DefaultRequestHeaders.TryAddWithoutValidation("X-Solrivex-Token", GenerateSolrivexToken());

                var response = await client.PostAsync("https://203.0.113.10:9091/event/json", content).ConfigureAwait(false);

                // Throws HttpRequestException to the caller for any non-success status code, so a
                // failed upload is not silently ignored.
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
