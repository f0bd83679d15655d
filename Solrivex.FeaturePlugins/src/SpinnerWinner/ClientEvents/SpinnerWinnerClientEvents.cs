/*
 * Sends spinner-winner analytics events through the injected analytics service. Each event is a
 * FluentClientEvent built from the shared event type and one of the name constants. Panel and
 * banner clicks carry "clicked" as the value, and the two popup methods carry the description
 * string of a SpinnerWinnerPopupValue. Scene-download results carry "failed" or "succeeded"
 * together with the task URI and the elapsed time. The class holds no state beyond the service
 * reference, so its methods can be called in any order.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using JetBrains.Annotations;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents
{
    public class SpinnerWinnerClientEvents : ISpinnerWinnerClientEvents
    {
        /// <summary>
        /// Shared event type for every event this class sends; the name constants below tell the
        /// events apart.
        /// </summary>
        public const string EventType = "spinner_winner";
        public const string PanelEventName = "panel";
        public const string BannerEventName = "banner";
        public const string InfoPopupEventName = "info_popup";
        public const string RewardPopupEventName = "reward_popup";
        public const string DownloadEventName = "scene_download";

        private readonly IAnalyticsService _analyticsService;

        public SpinnerWinnerClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// The elapsed time goes into the subfeature slot as total milliseconds. For example, 1.5
        /// seconds becomes "1500", formatted with the current culture by the parameterless
        /// ToString. Fractional milliseconds keep their decimals.
        /// </summary>
        public void DownloadIconFailed(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                                             .WithEventValue("failed")
                                             .WithAdditionalParams(taskUri)
                                             .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }

        public void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                                             .WithEventValue("succeeded")
                                             .WithAdditionalParams(taskUri)
                                             .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }

        public void PanelClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, PanelEventName).WithEventValue("clicked"));
        }

        public void BannerClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, BannerEventName).WithEventValue("clicked"));
        }

        /// <summary>
        /// value must not be null; the event value is whatever GetDescription returns for it.
        /// </summary>
        public void RewardPopup([NotNull] SpinnerWinnerPopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, RewardPopupEventName).WithEventValue(value.GetDescription()));
        }

        public void InfoPopup([NotNull] SpinnerWinnerPopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, InfoPopupEventName).WithEventValue(value.GetDescription()));
        }
    }
}
