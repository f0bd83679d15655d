/*
 * Turns level-up UI actions into analytics events. Each method builds a FluentClientEvent under
 * the shared "level_up" event type and sends it through the injected analytics service. The value,
 * initiator and extra fields come from enum descriptions. The class keeps no state besides that
 * service, so calls can come in any order.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
    public class LevelUpClientEvents : ILevelUpClientEvents
    {
        public const string EventType = "level_up";
        public const string SharingEventName = "start_sharing";
        public const string MachineIconNotLoadedEventName = "machine_icon_not_loaded";

        private readonly IAnalyticsService _analytics;

        public LevelUpClientEvents(IAnalyticsService analytics)
        {
            _analytics = analytics;
        }

        /// <summary>
        /// The notification name becomes the event name and its value becomes the event value, so
        /// the event type never changes across notifications.
        /// </summary>
        public void Notification(NotificationName name, NotificationEventValue value)
        {
            _analytics.TrackEvent(
                new FluentClientEvent(EventType, name.GetDescription())
                    .WithEventValue(value.GetDescription()));
        }

        /// <summary>
        /// Three enum descriptions fill three separate slots: type goes to the event value,
        /// initiator to the initiator field, and mode to the additional params. The event name is
        /// always "start_sharing".
        /// </summary>
        public void SharingInitiated(LevelUpSharingType type, LevelUpSharingInitiator initiator, LevelUpSharingMode mode)
        {
            _analytics.TrackEvent(
                new FluentClientEvent(EventType, SharingEventName)
                    .WithEventValue(type.GetDescription())
                    .WithInitiator(initiator.GetDescription())
                    .WithAdditionalParams(mode.GetDescription()));
        }

        /// <summary>
        /// The place where the icon failed uses the NotificationName enum, so its description is
        /// sent as the event value under the fixed "machine_icon_not_loaded" name.
        /// </summary>
        public void MachineIconNotLoaded(NotificationName place)
        {
             _analytics.TrackEvent(
                new FluentClientEvent(EventType, MachineIconNotLoadedEventName)
                    .WithEventValue(place.GetDescription()));
        }
    }
}
