// Needs: ProjectReference ../../Solrivex.Network/Solrivex.Network.csproj
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Network.Api;
using Solrivex.Network.Http;

namespace Solrivex.Tests.Network
{
    /// <summary>
    /// The game server: answers every request with one status and body, and keeps what it got.
    /// </summary>
    class FakeServer : HttpMessageHandler
    {
        /// <summary>
        /// The same status and body are returned for every request.
        /// </summary>
        private readonly HttpStatusCode _status;
        private readonly string _body;

        public FakeServer(HttpStatusCode status, string body)
        {
            _status = status;
            _body = body;
        }

        /// <summary>
        /// These fields are overwritten on each request, so they hold only the last one. They stay
        /// null until a request arrives, which is how a test can see that no call was made.
        /// </summary>
        public HttpMethod Method;
        public string Uri;
        public string Body;
        public string ContentType;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Method = request.Method;
            Uri = request.RequestUri.OriginalString;
            // Reads request.Content without a null check, so every request sent through this
            // handler must carry a body.
            Body = await request.Content.ReadAsStringAsync();
            ContentType = request.Content.Headers.ContentType?.MediaType;
            // Each reply is labelled UTF-8 JSON, whatever was asked.
            return new HttpResponseMessage(_status) { Content = new StringContent(_body, Encoding.UTF8, "application/json") };
        }
    }

    class FakeServerClientFactory : IHttpClientFactory
    {
        private readonly FakeServer _server;
        public FakeServerClientFactory(FakeServer server) { _server = server; }
        /// <summary>
        /// The false argument leaves the handler alive when an HttpClient is disposed, so one
        /// FakeServer can serve many clients and still be read afterwards.
        /// </summary>
        public HttpClient CreateHttpClient() => new HttpClient(_server, false);
    }

    class NoRetrySettings : IRequestSettings
    {
        /// <summary>
        /// Returns the same retry parameters for every service and method, and the timeout is a
        /// flat 10 seconds.
        /// </summary>
        public RetryingParams GetRetryingParams(string serviceName, string methodName) => new RetryingParams(0, 0);
        public TimeSpan GetRequestTimeout(string serviceName, string methodName) => TimeSpan.FromSeconds(10);
    }

    class RecordingNotifier : IRequestNotifier
    {
        /// <summary>
        /// Each request is appended with its address, request and response, in call order.
        /// </summary>
        public readonly List<Tuple<ServiceAddress, object, object>> Seen = new List<Tuple<ServiceAddress, object, object>>();

        public Task OnRequest<TRequest, TResponse>(BaseApiService service, ServiceAddress address, TRequest request, TResponse response)
        {
            Seen.Add(Tuple.Create(address, (object)request, (object)response));
            return Task.CompletedTask;
        }
    }
}
