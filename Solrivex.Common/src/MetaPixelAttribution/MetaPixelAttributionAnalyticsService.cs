/*
 * Adapts the app's analytics interface to Meta attribution. Of the tracking calls it receives, it
 * turns only level-up, retention, first-deposit, purchase, out-of-coins and install events into
 * calls on the attribution event service. Both event-taking overloads first check a
 * client-property feature flag. Screen, timing, error, exception and category-based events are
 * accepted and discarded.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using RetentionEvent = Solrivex.Common.Analytics.ClientEventsTracking.Events.Login.RetentionEvent;
using OutOfCoinsEvent = Solrivex.Common.Analytics.AppsFlyerEvents.OutOfCoinsEvent;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Login;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Spin;
using Solrivex.Common.Services;

namespace Solrivex.Common.MetaPixelAttribution
{
    public class MetaPixelAttributionAnalyticsService : IAnalyticsService
    {
        private readonly IMetaPixelAttributionEventService _attributionEventService;
        private readonly IClientProperties _clientProperties;

        /// <summary>
        /// Read from client properties on every call, so a change to the flag applies to the next
        /// event without rebuilding the service.
        /// </summary>
        public bool Enabled => _clientProperties.Get("features.metaPixel.enabled", false);

        public MetaPixelAttributionAnalyticsService(IMetaPixelAttributionEventService attributionEventService, IClientProperties clientProperties)
        {
            _attributionEventService = attributionEventService;
            _clientProperties = clientProperties;
        }

        public void TrackScreen(string screen)
        {
            //Meta Standard Schema doesn't contain such event tracking
        }

        public void TrackEvent(string category, string name)
        {
            //Meta Standard Schema doesn't contain such event tracking
        }

        public void TrackEvent(string category, string name, string label)
        {
            //Meta Standard Schema doesn't contain such event tracking
        }

        public void TrackEvent(string category, string name, string label, int value)
        {
            //Meta Standard Schema doesn't contain such event tracking
        }

        public void TrackEvent(BaseClientEvent clientEvent, bool ensureAuthorized = false, bool forceFlush = false)
        {
            if (!Enabled)
                return;

            // Matches the exact runtime type only, so subclasses of LevelUpEvent are ignored.
            // Level 10 sends a dedicated event with no properties and returns. Any other level,
            // such as 7, sends "level" with {level: "7"}.
            if (clientEvent.GetType() == typeof(LevelUpEvent) && clientEvent as LevelUpEvent is {} lvlEvent)
            {
                int lvl = lvlEvent.Level;

                if (lvl == 10)
                {
                    _attributionEventService.TrackAttributionEvent("RitchL10");
                    return;
                }
                
                _attributionEventService.TrackAttributionEvent("level", CreateCustomProperties("level", lvl.ToString()));
            }
            else if (clientEvent.GetType() == typeof(RetentionEvent) && clientEvent as RetentionEvent is {} retEvent)
            {
                int day = retEvent.Day;

                // Days 1, 3 and 7 become named events with no properties; for example, day 3 gives
                // "D3R". Any other day, such as 14, sends "retention" with {day: "14"}.
                if (day is 1 or 3 or 7)
                {
                    string eventName = $"D{day}R";
                    
                    _attributionEventService.TrackAttributionEvent(eventName);
                    return;
                }
                
                _attributionEventService.TrackAttributionEvent("retention", CreateCustomProperties("day", day.ToString()));
            }
        }

        public void TrackTiming(TimeSpan time, string category, string variable = "", string label = "")
        {
            //Meta Standard Schema doesn't contain such event tracking
        }

        /// <summary>
        /// The type checks run in order and only the first match is sent. Out-of-coins and install
        /// events are matched by exact type, and an install event forwards its own event name
        /// unchanged.
        /// </summary>
        public void TrackEvent(AppsFlyerEvent evnt)
        {
            if (!Enabled)
                return;
            
            // Unlike the branches that follow, this uses "is", so subclasses of FTDEvent also
            // match. The price is formatted with the invariant culture, so the decimal separator
            // does not depend on the device locale.
            if (evnt is FTDEvent)
            {
                _attributionEventService.TrackAttributionEvent("FTD",
                    CreateCustomProperties("price", (evnt as FTDEvent).Price.ToString(System.Globalization.NumberFormatInfo.InvariantInfo)));
            }
            else if (evnt.GetType() == typeof(PurchaseEvent))
            {
                // Revenue, currency and content id are read from the event's value map by their
                // AppsFlyer keys and converted to strings.
                string priceStr = evnt.Values["af_revenue"].ToString();
                string currency = evnt.Values["af_currency"].ToString();
                string productId = evnt.Values["af_content_id"].ToString();

                // Parses with the invariant culture and permissive number styles, so "4.99" gives
                // 4.99 on any device locale. If parsing fails, the purchase is not sent and
                // nothing is reported.
                if (float.TryParse(priceStr,
                                   System.Globalization.NumberStyles.Any,
                                   System.Globalization.NumberFormatInfo.InvariantInfo,
                                   out var price))
                {
                    _attributionEventService.TrackPurchaseAttributionEvent(price,
                                                                  currency,
                                                                  "payment_page",
                                                                  productId);
                }
            }
            else if (evnt.GetType() == typeof(OutOfCoinsEvent))
                _attributionEventService.TrackAttributionEvent("outOfCoins");
            else if (evnt.GetType() == typeof(InstallEvent))
                _attributionEventService.TrackAttributionEvent(evnt.EventName);
        }

        /// <summary>
        /// Builds a one-entry property dictionary; for example, ("day", "14") gives {day: "14"}.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> CreateCustomProperties(string key, string value) =>
   new(){{key , value}};

      public void LogError(string message)
        {
            
        }

        public void LogException(Exception ex)
        {
            
        }
    }
}
