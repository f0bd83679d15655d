/*
 * Forwards a few game and purchase analytics events to the attribution postback service and
 * ignores all other analytics calls. An instance is used wherever an IAnalyticsService is
 * expected. Screen, timing, category-based events and error logging are empty. Level-up and
 * retention client events, and first-deposit, purchase and out-of-coins AppsFlyer events, become
 * TrackAttributionEvent calls with a short event name and a string value. The event service drops
 * any name missing from the stored postback-events list, so these names must match entries in that
 * list.
 */
using System;
using System.Globalization;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Login;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Spin;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using RetentionEvent = Solrivex.Common.Analytics.ClientEventsTracking.Events.Login.RetentionEvent;
using OutOfCoinsEvent = Solrivex.Common.Analytics.AppsFlyerEvents.OutOfCoinsEvent;

namespace Solrivex.Common.Attribution
{
    public class AttributionAnalyticsService : IAnalyticsService
    {
        private readonly IAttributionEventService _attributionEventService;

        public AttributionAnalyticsService(IAttributionEventService attributionEventService)
        {
            _attributionEventService = attributionEventService;
        }

        public void TrackScreen(string screen)
        {
        }

        public void TrackEvent(string category, string name)
        {
        }

        public void TrackEvent(string category, string name, string label)
        {
        }

        public void TrackEvent(string category, string name, string label, int value)
        {
        }

        /// <summary>
        /// Level-up and retention use exact type comparison, so subclasses of either event type are
        /// not forwarded. ensureAuthorized and forceFlush have no effect here.
        /// </summary>
        public void TrackEvent(BaseClientEvent clientEvent, bool ensureAuthorized = false, bool forceFlush = false)
        {
            if (clientEvent.GetType() == typeof(LevelUpEvent))
            {
                var levelUpEvent = clientEvent as LevelUpEvent;
                if (levelUpEvent != null)
                    _attributionEventService.TrackAttributionEvent("level", levelUpEvent.Level.ToString());
            }
            if (clientEvent.GetType() == typeof(RetentionEvent))
            {
                var retentionEvent = clientEvent as RetentionEvent;
                if (retentionEvent != null)
                    _attributionEventService.TrackAttributionEvent("retention", retentionEvent.Day.ToString());
            }
        }

        public void TrackTiming(TimeSpan time, string category, string variable = "", string label = "")
        {
        }

        /// <summary>
        /// First-deposit is matched with `is`, so its subclasses also match. Purchase and
        /// out-of-coins need the exact type. More than one branch can run only if a type satisfies
        /// several checks.
        /// </summary>
        public void TrackEvent(AppsFlyerEvent evnt)
        {
            if (evnt is FTDEvent)
            {
                // The invariant format keeps '.' as the decimal separator whatever the device
                // culture, so a price of 4.99 is sent as "4.99" and never as "4,99".
                _attributionEventService.TrackAttributionEvent("firstTimeDeposit", ((FTDEvent)evnt).Price.ToString(NumberFormatInfo.InvariantInfo));
            }
            if (evnt.GetType() == typeof(PurchaseEvent))
            {
                var purchaseEvent = evnt.Values["af_revenue"].ToString();
                _attributionEventService.TrackAttributionEvent("purchase", purchaseEvent);
            }
            if (evnt.GetType() == typeof(OutOfCoinsEvent))
            {
                _attributionEventService.TrackAttributionEvent("outOfCoins", "true");
            }
        }

        public void LogError(string message)
        {
        }

        public void LogException(Exception ex)
        {
        }
    }
}
