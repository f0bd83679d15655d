/*
 * Reports analytics for the experience booster feature through the injected IAnalyticsService.
 * Each method builds one FluentClientEvent under the "xp_blast" event type and tracks it at once.
 * The popup's display and close events, and clicks on its get-more and activate buttons, are
 * recorded with a fixed event name and value. The two click events also carry the booster type's
 * description.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.DoubleXP.ClientEvents
{
    public class ExperienceBoosterClientEvents : IExperienceBoosterClientEvents
    {
        private readonly IAnalyticsService _analyticsService;
        
        /// <summary>
        /// These constants are public because ExperienceBoosterPaymentAnalytics reuses the event
        /// type, PurchaseEventName and BoosterPurchaseClickInitiator for its purchase events.
        /// </summary>
        public const string EventTypeXpBlast = "xp_blast";
        public const string EventNamePopup = "xp_blast_popup";
        public const string EventNameGetMore = "get_more_button";
        public const string EventNameActivate = "activate_button";
        public const string EventValueDisplayed = "displayed";
        public const string EventValueClosed = "closed";
        public const string EventValueClicked = "clicked";
        public const string EventValueFailed = "failed";
        public const string PurchaseEventName = "xp_blast_purchase";
        public const string BoosterPurchaseClickInitiator = "booster_purchase_click";
        public const string AdditionalParamsBuyNoOptions = "no_options";

        public ExperienceBoosterClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Displayed and closed events share the popup event name and differ only in their event
        /// value.
        /// </summary>
        public void TrackPopupDisplayed()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeXpBlast, EventNamePopup)
                .WithEventValue(EventValueDisplayed));
        }

        public void TrackPopupClosed()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeXpBlast, EventNamePopup)
                .WithEventValue(EventValueClosed));
        }

        /// <summary>
        /// The initiator is the type's GetDescription text, so click events for different booster
        /// types differ only in that field.
        /// </summary>
        public void TrackGetMoreClick(XpBoosterType type)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeXpBlast, EventNameGetMore)
                .WithEventValue(EventValueClicked)
                .WithInitiator(type.GetDescription()));
        }
        
        public void TrackActivateClick(XpBoosterType type)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeXpBlast, EventNameActivate)
                .WithEventValue(EventValueClicked)
                .WithInitiator(type.GetDescription()));
        }
    }
}
