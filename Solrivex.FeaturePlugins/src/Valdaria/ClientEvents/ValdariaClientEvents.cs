/*
 * Reports Valdaria user actions to analytics. Each public method builds a FluentClientEvent from
 * the shared "valdaria" event type and its own fixed event name. It attaches the enum value's
 * GetDescription() text as the event value. It then passes the event to the injected
 * IAnalyticsService.TrackEvent with both flags set to false.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Valdaria.ClientEvents
{
    public class ValdariaClientEvents : IValdariaClientEvents
    {
        /// <summary>
        /// Shared by all five events. Only the event name tells the board apart from the popups.
        /// </summary>
        public const string EventType = "valdaria";
        public const string BoardEventName = "board";
        public const string CardEventName = "card_popup";
        public const string RoundEventName = "round_popup";
        public const string PaymentEventName = "payment_popup";
        /// <summary>
        /// Differs from RoundEventName only by the "s" ("rounds_popup" versus "round_popup"), so
        /// the two are easy to swap by mistake.
        /// </summary>
        public const string RoundsEventName = "rounds_popup";

        /// <summary>
        /// The constructor does not check for null, so a null service fails only at the first
        /// tracking call.
        /// </summary>
        private readonly IAnalyticsService _analyticsService;

        public ValdariaClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// For example, BoardEvent(v) tracks type "valdaria", name "board" and value
        /// v.GetDescription().
        /// </summary>
        public void BoardEvent(ValdariaEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, BoardEventName)
                .WithEventValue(eventName.GetDescription()), false, false);
        }

        public void CardPopupEvent(ValdariaEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, CardEventName)
                .WithEventValue(eventName.GetDescription()), false, false);
        }

        public void RoundPopupEvent(ValdariaEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, RoundEventName)
                .WithEventValue(eventName.GetDescription()), false, false);
        }

        public void PaymentPopupEvent(ValdariaEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, PaymentEventName)
                .WithEventValue(eventName.GetDescription()), false, false);
        }

        public void RoundsPopupEvent(ValdariaEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, RoundsEventName)
                .WithEventValue(eventName.GetDescription()), false, false);
        }
    }
}
