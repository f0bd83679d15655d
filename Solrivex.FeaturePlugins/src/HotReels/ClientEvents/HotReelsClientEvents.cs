/*
 * Builds and sends Hot Reels analytics events through the injected analytics service. Every event
 * uses the "hot_reels" event type, plus a name constant for the part of the feature it concerns.
 * The event value is either a fixed word for downloads and clicks or the description text of a
 * popup enum value. Download events also carry the URI as additional params and the duration, as a
 * millisecond string, in the subfeature.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.HotReels.ClientEvents
{
    public class HotReelsClientEvents : IHotReelsClientEvents
    {
        public const string EventType = "hot_reels";
        public const string SlotPanelName = "slot_panel";
        public const string DownloadName = "scene_download";
        public const string InfoIcon = "info_icon";

        public const string InfoPopup = "info_popup";

        public const string GoalsAchievedPopup = "goals_achieved_popup";

        public const string CollectPrizePopup = "collect_prize_popup";

        private readonly IAnalyticsService _analytics;

        public HotReelsClientEvents(IAnalyticsService analytics)
        {
            _analytics = analytics;
        }

        /// <summary>
        /// The duration goes through double.ToString() with the current culture, so 1500.5 ms is
        /// sent as "1500.5", or as "1500,5" where the decimal separator is a comma; a whole 250 ms
        /// gives "250".
        /// </summary>
        public void TrackDownloadHotReelsFailed(string uri, TimeSpan duration)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, DownloadName).WithEventValue("failed")
                .WithAdditionalParams(uri).WithSubfeature(duration.TotalMilliseconds.ToString()));
        }

        public void TrackDownloadHotReelsSucceed(string uri, TimeSpan duration)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, DownloadName).WithEventValue("succeeded")
                .WithAdditionalParams(uri).WithSubfeature(duration.TotalMilliseconds.ToString()));
        }

        public void TrackHotReelsInfoClicked()
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, InfoIcon).WithEventValue("clicked"));
        }

        public void TrackHotReelsPanelClicked()
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, SlotPanelName).WithEventValue("clicked"));
        }

        /// <summary>
        /// The three popup methods differ only in the name constant, so one enum value yields the
        /// same event value for each popup.
        /// </summary>
        public void TrackHotReelsInfoPopup(HotReelsCrmPopupEventValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, InfoPopup).WithEventValue(value.GetDescription()));
        }

        public void TrackHotReelsGoalsAchievedPopup(HotReelsCrmPopupEventValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, GoalsAchievedPopup).WithEventValue(value.GetDescription()));
        }

        public void TrackHotReelsCollectPrizePopup(HotReelsCrmPopupEventValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, CollectPrizePopup).WithEventValue(value.GetDescription()));
        }
    }
}
