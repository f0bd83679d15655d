/*
 * Sends contest booster analytics events through the injected analytics service. Each event is a
 * FluentClientEvent with type "contest", one of the event names below and one of the event values,
 * and each public Track method fixes one name and value pair. The buy popup's displayed and closed
 * events both go through TrackBuyEvent, which adds the no-options marker only when asked. The
 * purchase-start event instead carries the payment option id and the booster count as feature and
 * subfeature strings.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.Contests.ClientEvents
{
    public class ContestBoostersClientEvents : IContestBoostersClientEvents
    {
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Event type shared by every event this class sends.
        /// </summary>
        public const string EventTypeContests = "contest";

        public const string PurchaseEventName = "booster_purchase";

        public const string BoosterPurchaseClickInitiator = "booster_purchase_click";

        /// <summary>
        /// Event names; each Track method pairs one of these with an event value.
        /// </summary>
        public const string EventNamePopupInfo = "booster_popup_info";
        public const string EventNamePopupBuy = "booster_popup_buy";
        public const string EventNamePopupActivate = "booster_popup_activate";
        public const string EventNameBoosterTutorial = "booster_tutorial";
        public const string EventNameContestBar = "contest_bar";

        /// <summary>
        /// Values for the popup and tutorial event names.
        /// </summary>
        public const string EventValueDisplayed = "displayed";
        public const string EventValueClosed = "closed";
        public const string EventValueStartPurchase= "started_purchase";
        public const string EventValueAccepted = "accepted";
        public const string EventValueShowButton = "show_button";
        public const string EventValueShowBadge = "show_badge";

        /// <summary>
        /// Attached as additional params to buy popup displayed or closed events only when the
        /// caller passes noOptions as true.
        /// </summary>
        public const string AdditionalParamsBuyNoOptions = "no_options"; 

        /// <summary>
        /// Used only with the contest bar name: show when the bar is maximized, hide when it is
        /// minimized.
        /// </summary>
        public const string EventValueShow = "show";
        public const string EventValueHide = "hide";

        public ContestBoostersClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void TrackContestBarMaximized()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNameContestBar).WithEventValue(EventValueShow));
        }

        public void TrackContestBarMinimized()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNameContestBar).WithEventValue(EventValueHide));
        }

        public void TrackActivateDisplayed()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNamePopupActivate).WithEventValue(EventValueDisplayed));
        }

        public void TrackActivateClosed()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNamePopupActivate).WithEventValue(EventValueClosed));
        }

        public void TrackActivateAccepted()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNamePopupActivate).WithEventValue(EventValueAccepted));
        }

        public void TrackBuyDisplayed(bool noOptions)
        {
            TrackBuyEvent(EventValueDisplayed, noOptions);
        }

        /// <summary>
        /// Shared by TrackBuyDisplayed and TrackBuyClosed, so both events have the same shape and
        /// differ only in their value.
        /// </summary>
        private void TrackBuyEvent(string eventValue, bool noOptions)
        {
            var clientEvent = new FluentClientEvent(EventTypeContests, EventNamePopupBuy).WithEventValue(eventValue);
            if (noOptions)
            {
                // The result is reassigned rather than discarded, so this works whether the
                // builder changes itself or returns a new event.
                clientEvent = clientEvent.WithAdditionalParams(AdditionalParamsBuyNoOptions);
            }
            _analyticsService.TrackEvent(clientEvent);
        }

        public void TrackBuyClosed(bool noOptions)
        {
            TrackBuyEvent(EventValueClosed, noOptions);
        }

        public void TrackBuyStartedPurchase(int idPaymentOption, int boosterCount)
        {
            // The payment option id becomes the feature id and the booster count the subfeature,
            // both as strings; for example, option 12 with 3 boosters sends feature "12" and
            // subfeature "3".
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNamePopupBuy).WithEventValue(EventValueStartPurchase)
                .WithFeatureId(idPaymentOption.ToString()).WithSubfeature(boosterCount.ToString()));
        }

        public void TrackBoosterTutorialShowButton()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNameBoosterTutorial).WithEventValue(EventValueShowButton));
        }

        public void TrackBoosterTutorialShowBadge()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNameBoosterTutorial).WithEventValue(EventValueShowBadge));
        }
    }
}
