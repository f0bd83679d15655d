/*
 * Sends contest analytics events through the injected analytics service. Every method builds a
 * FluentClientEvent from the "contest" type, one of the event-name constants and an event value,
 * and passes it straight to TrackEvent. Some methods also add a feature id, a subfeature or
 * additional params. The constants are public, so other code can refer to the same name and value
 * strings, and the class keeps no state beyond the service.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Contests.ClientEvents
{
    public class ContestClientEvents : IContestClientEvents
    {
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Used as the event type of every event this class sends.
        /// </summary>
        public const string EventTypeContests = "contest";

        //Booster purchases
        public const string PurchaseEventName = "booster_purchase";
        public const string BoosterPurchaseClickInitiator = "booster_purchase_click";

        public const string EventNamePopupInfo = "booster_popup_info";
        public const string EventNamePopupBuy = "booster_popup_buy";
        public const string EventNamePopupActivate = "booster_popup_activate";
        public const string EventNameBoosterTutorial = "booster_tutorial";
        public const string EventNameContestBar = "contest_bar";
        public const string HrrLeaderBoarRewardPopupEventName = "hrr_leader_boar_reward_popup";

        public const string EventValueDisplayed = "displayed";
        public const string EventValueClosed = "closed";
        public const string EventValueStartPurchase = "started_purchase";
        public const string EventValueAccepted = "accepted";

        public const string EventValueShowButton = "show_button";
        public const string EventValueShowBadge = "show_badge";

        public const string AdditionalParamsBuyNoOptions = "no_options";

        public const string EventValueShow = "show";
        public const string EventValueHide = "hide";

        public ContestClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Maximizing and minimizing the bar share one event name; only the show or hide value
        /// tells them apart.
        /// </summary>
        public void TrackContestBarMaximized()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNameContestBar)
                .WithEventValue(EventValueShow));
        }

        public void TrackContestBarMinimized()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNameContestBar)
                .WithEventValue(EventValueHide));
        }

        /// <summary>
        /// The activate popup reports displayed, closed and accepted as three values of one event
        /// name.
        /// </summary>
        public void TrackActivateDisplayed()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNamePopupActivate)
                .WithEventValue(EventValueDisplayed));
        }

        public void TrackActivateClosed()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNamePopupActivate)
                .WithEventValue(EventValueClosed));
        }

        public void TrackActivateAccepted()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNamePopupActivate)
                .WithEventValue(EventValueAccepted));
        }

        /// <summary>
        /// Displayed and closed both go through TrackBuyEvent, so the no-options flag is applied
        /// the same way to both.
        /// </summary>
        public void TrackBuyDisplayed(bool noOptions)
        {
            TrackBuyEvent(EventValueDisplayed, noOptions);
        }

        /// <summary>
        /// When noOptions is false the event has no additional params at all; when it is true the
        /// single "no_options" string is attached before tracking.
        /// </summary>
        private void TrackBuyEvent(string eventValue, bool noOptions)
        {
            var evt = new FluentClientEvent(EventTypeContests, EventNamePopupBuy)
                .WithEventValue(eventValue);
            if (noOptions)
            {
                evt = evt.WithAdditionalParams(AdditionalParamsBuyNoOptions);
            }

            _analyticsService.TrackEvent(evt);
        }

        public void TrackBuyClosed(bool noOptions)
        {
            TrackBuyEvent(EventValueClosed, noOptions);
        }

        /// <summary>
        /// Both integers are sent as decimal strings: payment option 12 with 5 boosters gives
        /// feature id "12" and subfeature "5".
        /// </summary>
        public void TrackBuyStartedPurchase(int idPaymentOption, int boosterCount)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNamePopupBuy)
                .WithEventValue(EventValueStartPurchase)
                .WithFeatureId(idPaymentOption.ToString())
                .WithSubfeature(boosterCount.ToString()));
        }

        /// <summary>
        /// The tutorial steps share the booster_tutorial name, with show_button or show_badge as
        /// the value.
        /// </summary>
        public void TrackBoosterTutorialShowButton()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNameBoosterTutorial)
                .WithEventValue(EventValueShowButton));
        }

        public void TrackBoosterTutorialShowBadge()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, EventNameBoosterTutorial)
                .WithEventValue(EventValueShowBadge));
        }

        /// <summary>
        /// The event value is whatever GetDescription returns for the enum value passed in.
        /// </summary>
        public void HrrLeaderBoardRewardPopup(HrrContestLeaderBoardRewardPopupEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventTypeContests, HrrLeaderBoarRewardPopupEventName)
                .WithEventValue(value.GetDescription()));
        }
    }
}
