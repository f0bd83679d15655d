// Needs: ProjectReference ../../007_SolrivexNetworkApi/Solrivex.Network.csproj
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Http;

namespace Solrivex.Tests.Network
{
    /// <summary>
    /// The game server: answers every request with one status and body, and keeps what it got.
    /// </summary>
    class FakeServer : HttpMessageHandler
    {
        private readonly HttpStatusCode _status;
        private readonly string _body;

        public FakeServer(HttpStatusCode status, string body)
        {
            _status = status;
            _body = body;
        }

        public HttpMethod Method;
        public string Uri;
        public string Body;
        public string ContentType;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Method = request.Method;
            Uri = request.RequestUri.OriginalString;
            Body = await request.Content.ReadAsStringAsync();
            ContentType = request.Content.Headers.ContentType?.MediaType;
            return new HttpResponseMessage(_status) { Content = new StringContent(_body, Encoding.UTF8, "application/json") };
        }
    }

    class FakeServerClientFactory : IHttpClientFactory
    {
        private readonly FakeServer _server;
        public FakeServerClientFactory(FakeServer server) { _server = server; }
        public HttpClient CreateHttpClient() => new HttpClient(_server, false);
    }

    /// <summary>
    /// The policies live in Solrivex.Common; here every one of them just makes the call once.
    /// </summary>
    class PassThroughFacade : IExceptionHandlerFacade
    {
        public Task<TResponse> ServerError<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> f, TRequest r, ServiceAddress a) => f(r, a);
        public Task<TResponse> SesionExpired<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> f, TRequest r, ServiceAddress a) => f(r, a);
        public Task<TResponse> HandleSinglePlaying<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> f, TRequest r, ServiceAddress a, Type service) => f(r, a);
        public Task<TResponse> LogNoInternet<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> f, TRequest r, ServiceAddress a) => f(r, a);
        public Task<TResponse> LogServerError<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> f, TRequest r, ServiceAddress a) => f(r, a);
        public Task<TResponse> LogRequestTime<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> f, TRequest r, ServiceAddress a) => f(r, a);
        public Task<TResponse> SocialNotAuthorized<TResponse>(Func<Task<TResponse>> f) => f();
        public Task<TResponse> NoInternet<TResponse>(Func<Task<TResponse>> f) => f();
        public Task<TResponse> RetryWhenNoInternet<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> f, RetryingParams p, ServiceAddress a) => f(p, a);
        public Task<TResponse> RetryWhenServerError<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> f, RetryingParams p, ServiceAddress a) => f(p, a);
        public Task<TResponse> LogFailedRequest<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> f, RetryingParams p, ServiceAddress a) => f(p, a);
        public Task<TResponse> ShowToastWhenServerError<TResponse>(Func<Task<TResponse>> f) => f();
        public Task<TResponse> ShowToastWhenServerError<TResponse>(Func<Task<TResponse>> f, List<string> except) => f();
        public Task<TResponse> ShowToastWhenNoInternet<TResponse>(Func<Task<TResponse>> f) => f();
        public Task<TResponse> RelaunchGameWhenError<TResponse>(Func<Task<TResponse>> f) => f();
        public Task<TResponse> TryGetBatchedResponse<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> f, RetryingParams p, ServiceAddress a) where TResponse : class => f(p, a);
        public Task RestartOnPermissionFailure(Func<Task> f) => f();
        public Task<TResponse> RetryWhenNetworkStreamObjectDisposed<TResponse>(Func<RetryingParams, ServiceAddress, Task<TResponse>> f, RetryingParams p, ServiceAddress a) => f(p, a);
    }

    class NoRetrySettings : IRequestSettings
    {
        public RetryingParams GetRetryingParams(string serviceName, string methodName) => new RetryingParams(0, 0);
        public TimeSpan GetRequestTimeout(string serviceName, string methodName) => TimeSpan.FromSeconds(10);
    }

    class RecordingNotifier : IRequestNotifier
    {
        public readonly List<Tuple<ServiceAddress, object, object>> Seen = new List<Tuple<ServiceAddress, object, object>>();

        public Task OnRequest<TRequest, TResponse>(BaseApiService service, ServiceAddress address, TRequest request, TResponse response)
        {
            Seen.Add(Tuple.Create(address, (object)request, (object)response));
            return Task.CompletedTask;
        }
    }
}
