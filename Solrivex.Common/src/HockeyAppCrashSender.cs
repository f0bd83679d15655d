/*
 * Uploads a crash report as a multipart form POST to the HockeyApp crash upload endpoint for the
 * app id given at construction. Each report field that is not null becomes one form part: the
 * trace and the log become named text files, followed by the attachment, the user id and the
 * contact string.
 */
using System.Net.Http;
using Solrivex.Common.FileSystem;
using Solrivex.Network;
using Solrivex.Network.Http;
using Solrivex.Network.Api;
using System.Threading.Tasks;

namespace Solrivex.Common {
    public class HockeyAppCrashSender : ISilentCrashSender {
        private readonly string _serviceUri;
        private readonly IHttpClientFactory _factory;
        private readonly IRequestSaver _requestSaver;

        public HockeyAppCrashSender(IHttpClientFactory factory, IRequestSaver requestSaver, string appId) {
            // The URI is built once here with the app id in its path and is reused for every
            // upload.
            _serviceUri = string.Format("https://rink.hockeyapp.net/api/2/apps/{0}/crashes/upload", appId);
            _factory = factory;
            _requestSaver = requestSaver;
        }

        public async Task SendCrash(ICrashModel crash) {
            using (var httpClient = _factory.CreateHttpClient()) {
                var content = new MultipartFormDataContent().TrimBoundary();
                // A null field is left out of the form entirely rather than sent empty.
                if (crash.Trace != null) {
                    content.Add(new StringContent(crash.Trace).WithName("log").WithFileName("trace.txt"));
                }
                if (crash.Description != null) {
                    content.Add(new ByteArrayContent(crash.Description).WithName("description").WithFileName("log.txt"));
                }
                if (crash.Attachment != null) {
                    content.Add(new ByteArrayContent(crash.Attachment).WithName("attachment0").WithFileName("attachment"));
                }
                if (crash.UserId != null) {
                    content.Add(new StringContent(crash.UserId).WithName("userID"));
                }
                if (crash.Contact != null) {
                    content.Add(new StringContent(crash.Contact).WithName("contact"));
                }

                // The response status is not checked, so a rejected upload completes like an
                // accepted one; exceptions from PostAsync reach the caller after the client is
                // disposed.
                await httpClient.PostAsync(_serviceUri, content);
            }
        }
    }
}
