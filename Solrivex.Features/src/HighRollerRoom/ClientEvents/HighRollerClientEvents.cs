/*
 * Reports high roller room analytics: each of the three methods builds a client event under the
 * shared event type with its own event name. It sets the event value to the text GetDescription
 * returns for the passed enum value and hands the event to the injected analytics service with
 * both flags false.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.HighRollerRoom.ClientEvents
{
    public class HighRollerClientEvents : IHighRollerClientEvents
    {
        public const string EventType = "high_roller_room";
        public const string RoomEventName = "room";
        public const string CongrtsEventName = "congrats";
        public const string WelcomeEventName = "welcome";

        private readonly IAnalyticsService _analyticsService;

        public HighRollerClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void RoomEvent(HighRollerClientEventValue eventName)
        {
            // Because the value sent is the description text, editing a value's description
            // changes what analytics receives for it.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, RoomEventName)
                .WithEventValue(eventName.GetDescription()), false, false);
        }

        public void CongratsEvent(HighRollerClientEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, CongrtsEventName)
                .WithEventValue(eventName.GetDescription()), false, false);
        }

        public void WelcomeEvent(HighRollerClientEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, WelcomeEventName)
                .WithEventValue(eventName.GetDescription()), false, false);
        }
    }
}
