/*
 * Sends hourly bonus analytics events through the injected analytics service. Each public method
 * builds one FluentClientEvent, always with the event type "hourly_bonus", and tracks it at once.
 * Only the event name and its fields differ between methods. Enum arguments become the event value
 * or initiator through GetDescription, and numbers are sent as their default ToString text. No
 * state is kept besides the service reference.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.HourlyBonus.ClientEvents
{
    public class HourlyBonusClientEvents : IHourlyBonusClientEvents
    {
        private readonly IAnalyticsService _analyticsService;

        public const string EventType = "hourly_bonus";
        public const string AdsPopupEventName = "ads_popup";
        public const string AdsInAppEventName = "ads_inapp";
        public const string GameEventName = "game";
        public const string ClickEventName = "click";

        public HourlyBonusClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// The step goes into the event value and the sum into the additional params. Both use
        /// default ToString, so a sum of 1500.5 is sent as "1500.5" under the current culture.
        /// </summary>
        public void CollectClicked(int step, double sum)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, ClickEventName)
                .WithEventValue(step.ToString()).WithAdditionalParams(sum.ToString()));
        }

        public void AdsPopup(AdsPopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, AdsPopupEventName)
                .WithEventValue(value.GetDescription()));
        }

        /// <summary>
        /// Takes the same AdsPopupValue as AdsPopup, so the two events can be told apart only by
        /// their event name.
        /// </summary>
        public void AdsInApp(AdsPopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, AdsInAppEventName)
                .WithEventValue(value.GetDescription()));
        }

        /// <summary>
        /// Three fields are filled here: the value's description as event value, the game type's
        /// description as initiator, and the price as additional params.
        /// </summary>
        public void Game(HourlyBonusGameType type, HourlyBonusGameValue value, double price)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, GameEventName)
                .WithEventValue(value.GetDescription())
                .WithInitiator(type.GetDescription())
                .WithAdditionalParams(price.ToString()));
        }

        /// <summary>
        /// Takes no arguments: the name "timer_toast" and the value "displayed" are fixed, so every
        /// call sends an identical event.
        /// </summary>
        public void TimerToast()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "timer_toast").WithEventValue("displayed"));
        }
    }
}
