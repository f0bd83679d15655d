/*
 * Sends subscription analytics events, each built as a FluentClientEvent of type "subscription"
 * with an event name, a value, and for clicks the initiator and subscription type descriptions. It
 * also holds a static Initiator, shared by all instances, that callers set for the length of a
 * using block through WithInitiator.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Shop.ClientEvents
{
    public class SubscriptionClientEvents : ISubscriptionClientEvents
    {
        private readonly IAnalyticsService _analyticsService;

        public SubscriptionClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            // Constructing an instance resets the shared static Initiator to Undefined.
            Initiator = SubscriptionInitiator.Undefined;
        }

        public const string SubscriptionEventType = "subscription";

        public const string SubscriptionPurchaseEventName = "subscription_purchase";
        public const string ViewBenefitsEventName = "view_benefits";
        public const string SubscribeButtonEventName = "subscribe_button";
        public const string PremiumSlotPopupEventName = "premium_slot_popup";

        public const string ClickedEventValue = "clicked";
        public const string OpenedEventValue = "opened";
        public const string ClosedEventValue = "closed";

        /// <summary>
        /// Static, so it is shared by every instance and every caller.
        /// </summary>
        public static SubscriptionInitiator Initiator { get; private set; }

        /// <summary>
        /// Only the outermost scope takes effect. After WithInitiator(PremiumSlot), a nested
        /// WithInitiator call gets a disposer that does nothing, so PremiumSlot stays set until the
        /// outer scope is disposed and the initiator returns to Undefined.
        /// </summary>
        public static IDisposable WithInitiator(SubscriptionInitiator initiator)
        {
            if (Initiator != SubscriptionInitiator.Undefined)
            {
                return new DisposeAction(() => { });
            }

            Initiator = initiator;

            return new DisposeAction(() => Initiator = SubscriptionInitiator.Undefined);
        }

        /// <summary>
        /// The initiator comes from the caller's argument, not from the static Initiator property.
        /// </summary>
        public void TrackViewBenefitsClick(SubscriptionInitiator initiator)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(SubscriptionEventType, ViewBenefitsEventName)
                                              .WithEventValue(ClickedEventValue)
                                              .WithInitiator(initiator.GetDescription()));
        }

        /// <summary>
        /// The subscription type's description is sent as the subfeature.
        /// </summary>
        public void TrackSubscribeClick(SubscriptionInitiator initiator, SubscriptionType type)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(SubscriptionEventType, SubscribeButtonEventName)
                                              .WithEventValue(ClickedEventValue)
                                              .WithInitiator(initiator.GetDescription())
                                              .WithSubfeature(type.GetDescription()));
        }

        /// <summary>
        /// The popup open and close events carry no initiator.
        /// </summary>
        public void TrackPremiumSlotPopupOpened()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(SubscriptionEventType, PremiumSlotPopupEventName)
                                              .WithEventValue(OpenedEventValue));
        }

        public void TrackPremiumSlotPopupClosed()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(SubscriptionEventType, PremiumSlotPopupEventName)
                                              .WithEventValue(ClosedEventValue));
        }
    }
}
