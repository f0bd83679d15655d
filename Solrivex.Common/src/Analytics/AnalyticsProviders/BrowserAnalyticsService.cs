/*
 * Turns a few analytics events into hidden-browser visits to a campaign tracker URL. Each tracked
 * event first passes IsTrackingPossible, which needs both injected services and a tracker string
 * that forms an absolute URI. ComposeUrl then appends an event-specific query to that tracker
 * string, which is read from the settings and kept once it is non-blank. Only level-up and
 * retention client events, and first-deposit, purchase and out-of-coins AppsFlyerEvent types, lead
 * to a request; the other interface members do nothing.
 */
using System;

using Solrivex.Common.Services;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Spin;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Login;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using RetentionEvent = Solrivex.Common.Analytics.ClientEventsTracking.Events.Login.RetentionEvent;
using OutOfCoinsEvent = Solrivex.Common.Analytics.AppsFlyerEvents.OutOfCoinsEvent;

namespace Solrivex.Common.Analytics.AnalyticsProviders
{
    public class BrowserAnalyticsService : IAnalyticsService
    {
        IMarketingToolsService _marketingToolsService;
        IMarketingServiceSettings _marketingServiceSettings;
        /// <summary>
        /// Cached tracker URL. It stays blank, and the settings are asked again on each ComposeUrl
        /// call, until they return a non-blank value.
        /// </summary>
        string _trackerString;

        public BrowserAnalyticsService(IMarketingToolsService marketingToolsService, IMarketingServiceSettings marketingServiceSettings)
        {
            _marketingToolsService = marketingToolsService;
            _marketingServiceSettings = marketingServiceSettings;
        }

        /// <summary>
        /// Returns the tracker plus queryParam, or null when no tracker is set or the result is not
        /// an absolute URI. If the tracker already contains '?', every '?' in queryParam becomes
        /// '&amp;'. For example, a tracker ending in ?c=1 with queryParam ?level=7 gives
        /// ...?c=1&amp;level=7.
        /// </summary>
        private string ComposeUrl(string queryParam)
        {
            if (string.IsNullOrWhiteSpace(_trackerString))
            {
                _trackerString = _marketingServiceSettings.GetCampaignTrackerUrl();
            }

            if (string.IsNullOrWhiteSpace(_trackerString))
            {
                return null;
            }

            var url = string.Empty;
            if (_trackerString.Contains("?"))
            {
                url = _trackerString + queryParam.Replace("?", "&");
            }
            else
            {
                url = _trackerString + queryParam;
            }

            if (Uri.TryCreate(url, UriKind.Absolute, out var _))
            {
                return url;
            }

            return null;
        }

        /// <summary>
        /// Probes with an empty query, so only the bare tracker is checked. Any exception raised
        /// while reading settings or building the URL counts as tracking not possible.
        /// </summary>
        bool IsTrackingPossible()
        {
            try
            {
                if (_marketingServiceSettings == null || _marketingToolsService == null) return false;
                var url = ComposeUrl(string.Empty);
                if (string.IsNullOrWhiteSpace(url))
                {
                    return false;
                }
                else
                {
                    return true;
                }                
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Screen, generic event, timing and logging calls have empty bodies and send nothing.
        /// </summary>
        public void TrackScreen(string screen) { }
        public void TrackEvent(string category, string name) { }
        public void TrackEvent(string category, string name, string label) { }
        public void TrackEvent(string category, string name, string label, int value) { }
        public void TrackEvent(BaseClientEvent clientEvent, bool ensureAuthorized = false, bool forceFlush = false)
        {
            if (!IsTrackingPossible()) return;
            // This is an exact type match, so subclasses are not handled. Both checks run, but an
            // event can match at most one of them.
            if (clientEvent.GetType() == typeof(LevelUpEvent))
            {
                var levelEvent = clientEvent as LevelUpEvent;
                if (levelEvent != null)
                {
                    var url = ComposeUrl("?level=" + levelEvent.Level);
                    _marketingToolsService.OpenHiddenBrowser(url);
                }
            }
            if (clientEvent.GetType() == typeof(RetentionEvent))
            {
                var retentionEvent = clientEvent as RetentionEvent;
                if (retentionEvent != null)
                {
                    var url = ComposeUrl("?retention=" + retentionEvent.Day);
                    _marketingToolsService.OpenHiddenBrowser(url);
                }
            }
        }
        public void TrackTiming(TimeSpan time, string category, string variable = "", string label = "") { }
        public void TrackEvent(AppsFlyerEvent evnt)
        {
            if (!IsTrackingPossible()) return;
            if (evnt.GetType() == typeof(FTDEvent))
            {
                var url = ComposeUrl("?firstTimeDeposit=true");
                _marketingToolsService.OpenHiddenBrowser(url);
            }
            if (evnt.GetType() == typeof(PurchaseEvent))
            {
                // Reads the revenue that the PurchaseEvent constructor stored under af_revenue and
                // puts its text form into the purchase query.
                var price = evnt.Values["af_revenue"].ToString();
                var url = ComposeUrl("?purchase=" + price);
                _marketingToolsService.OpenHiddenBrowser(url);
            }
            if (evnt.GetType() == typeof(OutOfCoinsEvent))
            {
                var url = ComposeUrl("?outOfCoins=true");
                _marketingToolsService.OpenHiddenBrowser(url);
            }
        }
        public void LogError(string message) { }
        public void LogException(Exception ex) { }
    }
}
