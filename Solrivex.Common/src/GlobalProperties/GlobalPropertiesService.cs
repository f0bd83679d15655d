/*
 * Fetches global properties by POSTing the app version and platform as JSON, then storing the
 * deserialized response. The outcome is published through a completion source that every path of
 * Initialize sets. It is true after a response is stored, and false on a non-success status, an
 * empty or "OK" body, or any exception. GetResponse then returns the stored response on success or
 * an empty one on failure, and throws while initialization hasn't finished.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Http;
using MetroLog;
using System.Net.Http;

namespace Solrivex.Common.GlobalProperties
{
    public class GlobalPropertiesService : IGlobalPropertiesService
    {
        private readonly IDeviceInfoProvider _deviceInfoProvider;
        private GlobalPropertiesResponse _response;
        /// <summary>
        /// Only the first result set here counts; later TrySetResult calls are ignored.
        /// </summary>
        private readonly TaskCompletionSource<bool> _completion = new TaskCompletionSource<bool>();
        private readonly HttpClient _httpClient;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GlobalPropertiesService");

        public GlobalPropertiesService(IHttpClientFactory httpClientFactory, IDeviceInfoProvider deviceInfoProvider)
        {
            _httpClient = httpClientFactory.CreateHttpClient();
            _deviceInfoProvider = deviceInfoProvider;
        }

        /// <summary>
        /// Returns the running fetch. Exceptions inside Initialize's body are caught and turned
        /// into a false result.
        /// </summary>
        public Task StartInitialization()
        {
            var init = Initialize();
            return init;
        }

        /// <summary>
        /// Completes with whether properties were loaded; it does not fault, since only
        /// TrySetResult is used on it.
        /// </summary>
        public Task InitializationTask => _completion.Task;

        private async Task Initialize()
        {
            try
            {
                var request = await InitRequest().ConfigureAwait(false);
                var url = "https://prelogin.example/prelogin-properties";
                Log.Info("Querying Global properties by url: https://prelogin.example/prelogin-properties");
                using (var requestMessage = new HttpRequestMessage())
                {
                    requestMessage.Method = HttpMethod.Post;
                    requestMessage.RequestUri = new Uri(url);
                    var content = new JsonSerializer().Serialize(request);
                    requestMessage.Content = new StringContent(content, Encoding.UTF8, "application/json");
                    var response = await _httpClient.SendAsync(requestMessage).ConfigureAwait(false);
                    if (response == null || !response.IsSuccessStatusCode)
                    {
                        Log.Error("Request was unsuccessful: Status code: {0}", response?.StatusCode);
                        _completion.TrySetResult(false);
                        return;
                    }
                    var responseArray = await response.Content.ReadAsByteArrayAsync();
                    var responseString = Encoding.UTF8.GetString(responseArray, 0, responseArray.Length);
                    // A blank body or the literal "OK" is treated as no properties rather than
                    // parsed as JSON.
                    if (string.IsNullOrWhiteSpace(responseString) || responseString == "OK")
                    {
                        Log.Info("URL returned by Global properties service is empty or OK");
                        _completion.TrySetResult(false);
                        return;
                    }
                    Log.Info("Global Properties Response: " + responseString);
                    var result = new JsonSerializer().Deserialize<GlobalPropertiesResponse>(responseString);
                    _response = result;
                    _completion.TrySetResult(true);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error loading global properties", ex);
                _completion.TrySetResult(false);
            }
        }

        private async Task<GlobalPropertiesRequest> InitRequest()
        {
            var deviceInfo = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);
            return new GlobalPropertiesRequest
            {
                Version = deviceInfo.AppVersion,
                Platform = deviceInfo.Platform
            };
        }

        /// <summary>
        /// Example: before the fetch finishes, this throws InvalidOperationException; after a
        /// failed fetch, it returns a new empty response.
        /// </summary>
        public GlobalPropertiesResponse GetResponse()
        {
            if (!_completion.Task.IsCompleted)
                throw new InvalidOperationException("GlobalProperties are not initialized");
            if (_completion.Task.Result)
                return _response;
            else
                return new GlobalPropertiesResponse();
        }
    }
}
