/*
 * Warms up the HTTP stack by sending one throw-away request through a client from the given
 * factory and timing it. The elapsed milliseconds are logged when the TimeMeter scope ends. Any
 * exception is caught and logged as an error, so the call never throws to its caller.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Solrivex.Network.Api;
using Solrivex.Shared;
using Solrivex.Shared.Constants;
using MetroLog;

namespace Solrivex.Network.Http
{
    public static class HttpClientExtensions
    {
        /// <summary>
        /// Being async void, it cannot be awaited; callers get control back at the first await
        /// while the request carries on in the background.
        /// </summary>
        public async static void PreInitFactory(this IHttpClientFactory factory) {
            try {
                using (new TimeMeter(t => LogManagerFactory.DefaultLogManager.GetLogger("HttpClientExtensions").Info(">> Preinit " + t.TotalMilliseconds))) {
                    using (var client = factory.CreateHttpClient()) {
                        client.Timeout = TimeSpan.FromSeconds(5);
                        var requestBuilder = new RequestBuilder ();
                        // With exactly one configured stage, its StageAddress names the host;
                        // otherwise a fixed fallback name is used.
                        requestBuilder.AddBaseUri(string.Format ("https://{0}.appspot.com/_ah/api/authorization/v1/",
                            Constants.Stages.Count == 1 ? Constants.Stages[0].StageAddress : "demo-project-3"));
                        requestBuilder.AddHttpMethod("POST");
                        requestBuilder.AddRestPath("warmUpConnection");
                        var uri = requestBuilder.BuildUri ();
                        // Only the URI from the builder is used: the request goes out through
                        // GetAsync, and the body is read and thrown away.
                        using (var responseMessage = await client.GetAsync(uri).ConfigureAwait(false)) {
                            var content = await responseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);                            
                        }
                    }
                }
            } catch (Exception) {
                LogManagerFactory.DefaultLogManager.GetLogger("HttpClientExtensions").Error("Error on preinit"); 
            }
        }
    }
}
