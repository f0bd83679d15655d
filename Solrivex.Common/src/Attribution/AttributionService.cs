/*
 * Fetches attribution data from two HTTP endpoints and exposes the results. StartInitialization
 * runs a GET that carries a click identifier in a header. It returns the deserialized
 * AttributionInfoResponse through a task that callers can keep awaiting via InitializationTask,
 * and it records the raw JSON with AttributionTracking. InitializeSpiralTokenAttributionInfo POSTs
 * a user id and stores the reply in SpiralTokenAttributionInfo. Both methods log and swallow
 * failures instead of throwing. The first returns null and the second leaves the property
 * unchanged.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using MetroLog;
using Solrivex.Network;

namespace Solrivex.Common.Attribution
{
    public class AttributionService : IAttributionService
    {
        private const string AttributionUrl = "https://attribution.example/api/attribute/";
        private const string LandingUrl = "https://landing.example/_ah/api/landing/v1/getUserInfo/";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AttributionService>();
        private string _solrivexAttributionId = null;
        private readonly HttpClient _httpClient = new BaseHttpClientFactory().CreateHttpClient();
        public AttributionUserInfoResponseDTO SpiralTokenAttributionInfo { get; private set; }
        
        /// <summary>
        /// Only values starting with "gbclid" are kept, and any other value leaves the stored id as
        /// it was. The value must be set before StartInitialization to affect the request header.
        /// </summary>
        public void SetStoreParameter(string parameter)
        {
            if (parameter != null && parameter.StartsWith("gbclid"))
            {
                _solrivexAttributionId = parameter;
            }
        }

        /// <summary>
        /// The task is stored so that later callers await the same request. Calling this again
        /// starts a new request and replaces the stored task.
        /// </summary>
        public Task<AttributionInfoResponse> StartInitialization()
        {
            InitializationTask = Initialize();
            return InitializationTask;
        }

        private async Task<AttributionInfoResponse> Initialize()
        {
            if (String.IsNullOrEmpty(AttributionUrl))
            {
                return null;
            }
            try
            {
                // This read happens before the first await, so it uses the id present when
                // StartInitialization was called. "ORIGIN" is sent when no id was set.
                var attributionId = _solrivexAttributionId ?? "ORIGIN";

                Log.Info("Try get attribution params  by url: " + AttributionUrl);

                using (var request = new HttpRequestMessage())
                {
                    request.Method = HttpMethod.Get;
                    request.RequestUri = new Uri(AttributionUrl);
                    request.Headers.TryAddWithoutValidation("X-GNBCLID", attributionId);
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("*/*"));
                    request.Headers.UserAgent.ParseAdd("Solrivex/2.0");

                    var response = await _httpClient.SendAsync(request).ConfigureAwait(false);
                    if (response == null || !response.IsSuccessStatusCode)
                    {
                        Log.Error("Request was unsuccessful: Status code: ", new object[] { response?.StatusCode });
                        return null;
                    }

                    var responseArray = await response.Content.ReadAsByteArrayAsync();
                    var responseString = Encoding.UTF8.GetString(responseArray, 0, responseArray.Length);
                    // A blank body or the literal "OK" means there is no attribution data, and
                    // null is returned without parsing.
                    if (string.IsNullOrWhiteSpace(responseString) || responseString == "OK")
                    {
                        Log.Info("URL returned by marketing service is empty or OK");
                        return null;
                    }
                    
                    Log.Info("Attribution Response: " + responseString);
                    var result = new JsonSerializer().Deserialize<AttributionInfoResponse>(responseString);
                    // The raw response text is recorded only after deserialization has returned
                    // without throwing.
                    AttributionTracking.AddJsonData("solrivex", responseString);
                    
                    return result;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Loading Tracking ID failed", ex);
            }

            return null;
        }
        public Task<AttributionInfoResponse> InitializationTask { get; private set; }

        /// <summary>
        /// The request body holds a secure key, the given external user id and an app name. A
        /// failed status, an empty body or an exception each leave SpiralTokenAttributionInfo at
        /// its previous value.
        /// </summary>
        public async Task InitializeSpiralTokenAttributionInfo(string userId)
        {
            try
            {
                Log.Info("Try get spiral token params by url: " + LandingUrl);

                var serializer = new JsonSerializer();

                var requestDto = new AttributionUserInfoRequestDTO {SecureKey = "YOUR_SECURE_KEY", ExternalUserId = userId, AppName = "Solrivex"};
                using (var request = new HttpRequestMessage())
                {
                    request.Method = HttpMethod.Post;
                    request.RequestUri = new Uri(LandingUrl);
                    request.Content = new StringContent(serializer.Serialize(requestDto), Encoding.UTF8, "application/json");

                    var response = await _httpClient.SendAsync(request).ConfigureAwait(false);
                    if (response == null || !response.IsSuccessStatusCode)
                    {
                        Log.Error("Spiral token request was unsuccessful: Status code: ", new object[] { response?.StatusCode });
                        return;
                    }

                    var responseArray = await response.Content.ReadAsByteArrayAsync();
                    var responseString = Encoding.UTF8.GetString(responseArray, 0, responseArray.Length);
                    if (string.IsNullOrWhiteSpace(responseString))
                    {
                        Log.Warn("Spiral token attribution response is empty");
                        return;
                    }

                    Log.Info("Spiral token attribution Response received");
                    SpiralTokenAttributionInfo = serializer.Deserialize<AttributionUserInfoResponseDTO>(responseString);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Loading spiral token info failed", ex);
            }
        }
    }
}
