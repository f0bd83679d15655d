/*
 * Sends one serialized request DTO over a single shared HttpClient and turns the reply into a
 * typed result or an exception. DoRequest takes a per-address handle from the request synchronizer
 * and holds it until DoRequestInternal finishes. DoRequestInternal builds the request through
 * CreateRequestBuilder, sends it under a timeout, logs the reply and hands the body to
 * ParseResponse. Successful statuses return the deserialized object, which may be null, and any
 * other status becomes a ServerException.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Network.Http;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Network.Api
{
    public class ApiRequestService
    {
        /// <summary>
        /// Static and protected, so every instance and every subclass writes to the same logger.
        /// </summary>
        protected static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ApiRequestService");
        private readonly ISerializer _serializer;
        private readonly IRequestSynchronizer _synchronizer;
        /// <summary>
        /// Created once by the factory in the constructor and reused for every request this
        /// instance sends.
        /// </summary>
        private readonly HttpClient _httpClient;

        public ApiRequestService(ISerializer serializer, IHttpClientFactory httpFactory,
            IRequestSynchronizer synchronizer) {
            _serializer = serializer;
            _synchronizer = synchronizer;
            _httpClient = httpFactory.CreateHttpClient();
        }

        public async Task<TResponse> DoRequest<TResponse>(ServiceAddress address, object requestDto,
            CancellationToken cancellationToken, TimeSpan timeout)
            where TResponse : class {
            // The synchronizer's handle is disposed only after the response body has been read and
            // parsed, so whatever it enforces per address covers the whole exchange, not just the
            // send.
            using (await _synchronizer.StartExecutingRequest(address).ConfigureAwait(false))
            {
                return await DoRequestInternal<TResponse>(address, requestDto, cancellationToken, timeout).ConfigureAwait(false);
            }
        }

        protected virtual async Task<TResponse> DoRequestInternal<TResponse>(ServiceAddress address,
                object requestDto, CancellationToken cancellationToken, TimeSpan timeout)
            where TResponse : class {
            var requestBuilder = CreateRequestBuilder (address, requestDto);
            var request = requestBuilder.BuildRequest ();
            var requestUri = request.RequestUri.OriginalString;
            // The send is cancelled when either the caller's token fires or the per-call timeout
            // elapses. This linked source guards only SendAsync; the body read below gets the
            // timeout and the caller's token again through TaskEx.ComposeTask.
            using (var endpointSpecificToken = new CancellationTokenSource(timeout))
            using (var tokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, endpointSpecificToken.Token))
            using (var responseMessage = await _httpClient.SendAsync(request, tokenSource.Token).ConfigureAwait(false)) {
                var responseContentAsync = responseMessage.Content.ReadAsStringAsync();
                
                var content = await TaskEx.ComposeTask(responseContentAsync, timeout, cancellationToken).ConfigureAwait(false);

                // Full bodies are logged only at trace level; otherwise only the status, method,
                // HTTP version and URI go to the info log.
                if (Log.IsTraceEnabled) {
                    Log.Trace ("Response {0} from {1} HTTP/{2} {3} {4}{5}", responseMessage.StatusCode, address.HttpMethod, responseMessage.Version, requestUri, Environment.NewLine, content);
                }
                else {
                    Log.Info ("Response {0} from {1} HTTP/{2} {3}", responseMessage.StatusCode, address.HttpMethod, responseMessage.Version, requestUri);
                }

                if (responseMessage.IsSuccessStatusCode) {
                    TResponse response = ParseResponse<TResponse> (content);
                    // A null result is logged with the raw body and returned as is, so callers
                    // must handle null from a 2xx response.
                    if (response == null)
                    {
                        Log.Info("Deserialized response is null. Server response:{0}{1}", Environment.NewLine, content);
                    }
                    return response;
                }
                else {
                    // Error bodies are read as a StandardResponse envelope; if the serializer
                    // throws here, the caller gets ParseException instead of ServerException.
                    var errResp = ParseResponse<StandardResponse<Object>>(content);
                    if (errResp?.Error != null) {
                        throw new ServerException(errResp.Error, requestUri);
                    }
                    // With no Error in the body, the HTTP status becomes the error code: a 503
                    // reply yields Code 503 and an empty Message.
                    throw new ServerException(new RequestError {
                        Code = (int)responseMessage.StatusCode,
                        Message = String.Empty
                    }, requestUri);
                }
            }
        }
        
        /// <summary>
        /// Copies the base URI, REST path and HTTP method from the address and sets the serialized
        /// DTO as content. The builder is returned unbuilt, so DoRequestInternal calls BuildRequest
        /// itself.
        /// </summary>
        protected RequestBuilder CreateRequestBuilder(ServiceAddress address, object request)
        {
            var requestBuilder = new RequestBuilder ();
            requestBuilder.AddBaseUri (address.BaseUri);
            requestBuilder.AddRestPath (address.RestPath);
            requestBuilder.AddHttpMethod (address.HttpMethod);
            var content = _serializer.Serialize (request);

            requestBuilder.AddContent (content);
            // The request method and URI are logged at info level on every call.
            Log.Info ("{0} request {1}", address.HttpMethod, requestBuilder.BuildUri());
            return requestBuilder;
        }

        /// <summary>
        /// Any exception from the serializer is logged with the target type and the raw body, then
        /// rethrown wrapped in a ParseException whose message carries that body.
        /// </summary>
        protected virtual TResponse ParseResponse<TResponse>(string content) where TResponse : class
        {
            TResponse parsed;
            try {
                parsed = _serializer.Deserialize<TResponse> (content);
            }
            catch (Exception e) {
                Log.Error ("Exception during parse {0} response {1} {2}", typeof (TResponse), Environment.NewLine, content);
                throw new ParseException (content, e);
            }
            return parsed;
        }
    }
}
