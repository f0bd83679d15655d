/*
 * Sends attribution postbacks for named events, using settings that were stored earlier, and
 * records the outcome of each postback as an "attribution" analytics event. TrackAttributionEvent
 * reads the cached AttributionInfoResponse and keeps only event types in its postback-events list.
 * It then takes one of two paths based on the postback type. "redirect" builds a query-string URL
 * and opens it in a hidden browser. "serverside" POSTs a JSON body to the postback URL. Each path
 * reports success as "event" and failure as "event_fail", with the URL, response body, status code
 * or exception text in the feature id.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using MetroLog;
using Solrivex.Network;

namespace Solrivex.Common.Attribution
{
    public class AttributionEventService : IAttributionEventService
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AttributionEventService>();
        private readonly HttpClient _httpClient = new BaseHttpClientFactory().CreateHttpClient();
        private readonly IAttributionSettings _attributionSettings;
        private readonly IHiddenBrowserService _hiddenBrowserService;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Lazy means the analytics service is first resolved when an outcome is reported, not when
        /// this service is constructed.
        /// </summary>
        private readonly Lazy<IAnalyticsService> _analyticsService;

        public const string EventType = "attribution";
        public const string EventName = "event";
        public const string EventNameFail = "event_fail";

        public AttributionEventService(IAttributionSettings attributionSettings, IHiddenBrowserService hiddenBrowserService,
             IAuthorizationHolder authorizationHolder, Lazy<IAnalyticsService> analyticsService)
        {
            _attributionSettings = attributionSettings;
            _hiddenBrowserService = hiddenBrowserService;
            _authorizationHolder = authorizationHolder;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Returns without doing anything when no settings are stored, when the event type is not
        /// listed, when the postback URL is null, or when the postback type is neither "redirect"
        /// nor "serverside". The server-side task is not awaited here, so this call returns before
        /// the request completes.
        /// </summary>
        public void TrackAttributionEvent(string eventType, string eventValue = null)
        {
            var attributionSettings = _attributionSettings.GetStoredResponse();
            if (attributionSettings == null)
            {
                return;
            }
            else
            {
                if (!attributionSettings.GetPostBackEvents().Contains(eventType))
                    return;
                if (attributionSettings.PostBackType == "redirect" && attributionSettings.PostBackUrl != null)
                    TrackRedirectEvent(attributionSettings, eventType, eventValue);
                else if (attributionSettings.PostBackType == "serverside" && attributionSettings.PostBackUrl != null)
                    TrackServerSideEvent(attributionSettings, eventType, eventValue);
            }
        }

        /// <summary>
        /// Every outcome is reported through the analytics service: a non-success status or null
        /// response, a successful response, or any exception. None of them propagates to the
        /// caller.
        /// </summary>
        private async Task TrackServerSideEvent(AttributionInfoResponse settings, string eventType, string eventValue)
        {
            try
            {
                using (var request = new HttpRequestMessage())
                {
                    request.Method = HttpMethod.Post;
                    request.RequestUri = new Uri(settings.PostBackUrl);
                    // The body has the shape {"postbackData": {"eventType", "eventValue",
                    // "userId"}}. The eventValue key is left out entirely when the value is null,
                    // and userId is placed in the body without quotes.
                    var content = eventValue == null ? "{\"postbackData\": {\"eventType\": \"" + eventType + "\", \"userId\": " + _authorizationHolder.UserId + "}}" :
                        "{\"postbackData\": {\"eventType\": \"" + eventType + "\", \"eventValue\": \"" + eventValue + "\", \"userId\": " + _authorizationHolder.UserId + "}}";
                    request.Content = new StringContent(content, Encoding.UTF8, "application/json");
                    var response = await _httpClient.SendAsync(request).ConfigureAwait(false);
                    if (response == null || !response.IsSuccessStatusCode)
                    {
                        // With no response at all, the status logged is null and the fail event's
                        // feature id is "unknown_error".
                        Log.Error("ServerSide event Request was unsuccessful: Status code: ", new object[] { response?.StatusCode });
                        _analyticsService.Value.TrackEvent(new FluentClientEvent(EventType, EventNameFail).WithEventValue(eventType)
                            .WithAdditionalParams(eventValue).WithInitiator(settings.PostBackType).WithFeatureId(response?.StatusCode.ToString() ?? "unknown_error"));
                        return;
                    }

                    var responseArray = await response.Content.ReadAsByteArrayAsync();
                    var responseString = Encoding.UTF8.GetString(responseArray, 0, responseArray.Length);
                    Log.Info("ServerSide event response: " + responseString);
                    _analyticsService.Value.TrackEvent(new FluentClientEvent(EventType, EventName).WithEventValue(eventType)
                        .WithAdditionalParams(eventValue).WithInitiator(settings.PostBackType).WithFeatureId(responseString));
                }
            }
            catch (Exception ex)
            {
                Log.Error("TrackServerSideEvent failed", ex);
                _analyticsService.Value.TrackEvent(new FluentClientEvent(EventType, EventNameFail).WithEventValue(eventType)
                   .WithAdditionalParams(eventValue).WithInitiator(settings.PostBackType).WithFeatureId(ex.ToString()));
            }
        }

        /// <summary>
        /// The URL is built with two AppendParam calls. For example, a base URL with no query,
        /// event "level" and value "5" becomes base?level=5&amp;userId=42. Success is reported as
        /// soon as the hidden browser is asked to open, with the full URL as the feature id.
        /// </summary>
        private void TrackRedirectEvent(AttributionInfoResponse settings, string eventType, string eventValue)
        {
            var postbackUrl = AppendParam(settings.PostBackUrl, eventType, eventValue);
            postbackUrl = AppendParam(postbackUrl, "userId", _authorizationHolder.UserId);
            _hiddenBrowserService.OpenHiddenBrowser(postbackUrl);
            _analyticsService.Value.TrackEvent(new FluentClientEvent(EventType, EventName).WithEventValue(eventType).WithAdditionalParams(eventValue).WithInitiator(settings.PostBackType).WithFeatureId(postbackUrl));
        }

        /// <summary>
        /// Uses '?' when the URL has no query yet and '&amp;' otherwise. A null value yields a bare
        /// name, such as "?outOfCoins".
        /// </summary>
        private string AppendParam(string postBackUrl, string eventType, string eventValue)
        {
            var param = eventValue == null ? eventType : eventType + "=" + eventValue;
            if (postBackUrl.Contains("?"))
                return postBackUrl + "&" + param;
            else
                return postBackUrl + "?" + param;
        }
    }
}
