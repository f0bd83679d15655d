/*
 * Collects campaign click IDs, sends one to a tracking endpoint and acts on the text it returns.
 * FillCampaignIds queues trimmed IDs that carry the "gbclid" prefix; TrackCampaignId later takes
 * the first queued ID, or "ORIGIN", sends it in a request header, stores the response text on the
 * deep link processor and, if it parses as an absolute URL, saves it and passes it to the
 * subclass's OpenHiddenBrowser. StubMarketingToolsService opens nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Solrivex.Network;
using MetroLog;

namespace Solrivex.Common.Services
{
    public abstract class BaseMarketingToolsService : IMarketingToolsService
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BaseMarketingToolsService");
        private const string InternalMarketingToolUrl = "https://tracking.example/api/";
        private readonly HttpClient _httpClient = new BaseHttpClientFactory().CreateHttpClient();
        protected readonly DeepLinkProcessor _deepLinkProcessor;

        protected List<string> PossibleCampaignIds;
        protected IMarketingServiceSettings _marketingServiceSettings;

        protected BaseMarketingToolsService(DeepLinkProcessor deepLinkProcessor, IMarketingServiceSettings marketingServiceSettings)
        {
            _deepLinkProcessor = deepLinkProcessor;
            _marketingServiceSettings = marketingServiceSettings;
            PossibleCampaignIds = new List<string>();
        }

        /// <summary>
        /// Returns the first queued ID and clears the whole queue, so later entries are dropped;
        /// with none queued it returns "ORIGIN" and leaves the list as is.
        /// </summary>
        protected virtual string GetCampainId()
        {
            var campaignId = PossibleCampaignIds?.FirstOrDefault();
            if (string.IsNullOrWhiteSpace(campaignId))
                return "ORIGIN";
            PossibleCampaignIds.Clear();
            return campaignId;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it; every exception inside is caught and
        /// logged instead of escaping.
        /// </summary>
        public async void TrackCampaignId()
        {
            try
            {
                var campaignId = GetCampainId();
                if (campaignId == null)
                    return;

                using (var request = new HttpRequestMessage())
                {
                    request.Method = HttpMethod.Get;
                    request.RequestUri = new Uri(InternalMarketingToolUrl);
                    request.Headers.TryAddWithoutValidation("X-GNBCLID", campaignId);
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("*/*"));
                    request.Headers.UserAgent.ParseAdd("Solrivex/1.0");
                    var response = await _httpClient.SendAsync(request).ConfigureAwait(false);
                    if (response == null || !response.IsSuccessStatusCode)
                    {
                        Log.Error("Request was unsuccessful: Status code: ", response?.StatusCode);
                        return;
                    }

                    var responseArray = await response.Content.ReadAsByteArrayAsync();
                    var responseString = Encoding.UTF8.GetString(responseArray, 0, responseArray.Length);

                    // Stored before the empty or "OK" check, so even those responses replace
                    // InternalTrackableUrl.
                    _deepLinkProcessor.InternalTrackableUrl = responseString;

                    if (string.IsNullOrWhiteSpace(responseString) || responseString == "OK")
                    {
                        Log.Info("URL returned by marketing service is empty or OK");
                        return;
                    }

                    //try to start URL
                    if (Uri.TryCreate(responseString, UriKind.Absolute, out var urlToOpen))
                    {
                        Log.Info("Open marketing service URL");
                        _marketingServiceSettings.SaveCampaignTrackerUrlId(responseString);
                        OpenHiddenBrowser(responseString);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("Loading Tracking ID failed", e);
            }
        }

        public void FillCampaignIds(string campaignId)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(campaignId))
                    return;

                campaignId = campaignId.Trim();
                // Duplicates and IDs lacking the prefix are skipped; for example " gbclid42 " is
                // queued as "gbclid42".
                if (!PossibleCampaignIds.Contains(campaignId) && campaignId.StartsWith("gbclid"))
                {
                    PossibleCampaignIds.Add(campaignId);
                }
            }
            catch (Exception e)
            {
                Log.Error("Failed to fill campaign Ids", e);
            }
        }

        /// <summary>
        /// True while any queued ID has the prefix; a null list yields false.
        /// </summary>
        public bool HasPendingSolrivexClickId() => PossibleCampaignIds?.Any(arg => arg != null && arg.StartsWith("gbclid")) ?? false;

        public abstract void OpenHiddenBrowser(string url);
    }

    /// <summary>
    /// Keeps the base tracking flow but discards the URL to open.
    /// </summary>
    public class StubMarketingToolsService : BaseMarketingToolsService
    {
        public StubMarketingToolsService(DeepLinkProcessor deepLinkProcessor, IMarketingServiceSettings marketingServiceSettings) : base(deepLinkProcessor, marketingServiceSettings)
        {
        }

        public override void OpenHiddenBrowser(string url)
        {
        }
    }
}
