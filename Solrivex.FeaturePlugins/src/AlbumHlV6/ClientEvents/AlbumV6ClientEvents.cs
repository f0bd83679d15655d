/*
 * Sends album analytics events through the injected analytics service, all under one shared event
 * type. Indicator events use a fixed event name and carry the enum value's description. Popup
 * events take their name from the popup enum's description and can attach extra parameters.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents
{
    /// <summary>
    /// 1. IndicatorEvent
    /// 2. PopupEvent
    /// </summary>
    public class AlbumV6ClientEvents : IAlbumV6ClientEvents
    {
        public const string EventType = "album_headline_v6";

        public const string SlotPanelEventName = "indicator";

        private readonly IAnalyticsService _analyticsService;

        public AlbumV6ClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void IndicatorEvent(AlbumV6PanelEventValue eventName)
        {
            // The enum's description, not its identifier, becomes the event value, so editing a
            // description changes what analytics receives.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, SlotPanelEventName)
                .WithEventValue(eventName.GetDescription()));
        }

        public void PopupEvent(AlbumV6PopupName name, AlbumV6PopupEventValue eventValue, string additionalInfo = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription())
                .WithEventValue(eventValue.GetDescription())
                .WithAdditionalParams(additionalInfo));
        }
    }
}
