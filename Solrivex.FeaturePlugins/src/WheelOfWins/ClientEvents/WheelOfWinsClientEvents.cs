/*
 * Sends this feature's analytics events through the injected analytics service. Each event is a
 * fluent client event under one event type, with an event name and a value. Indicator and popup
 * events turn enum values into their description text. The two download events record a fixed
 * outcome word, the task URI as additional params, and the elapsed time as text.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.WheelOfWins.ClientEvents
{
    public class WheelOfWinsClientEvents : IWheelOfWinsClientEvents
    {
        /// <summary>
        /// Virtual, so a subclass can report under its own event type while keeping the shared
        /// event names below.
        /// </summary>
        public virtual string EventType => "wheel_of_wins";
        public const string SlotPanelEventName = "indicator";
        public const string SlotPopupEventName = "popup";
        public const string DownloadEventName = "scene_download";

        private readonly IAnalyticsService _analyticsService;

        public WheelOfWinsClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void IndicatorEvent(WheelOfWinsPanelEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, SlotPanelEventName)
                .WithEventValue(eventName.GetDescription()));
        }

        public void PopupEvent(WheelOfWinsPopupName name, WheelOfWinsPopupEventValue eventValue)
        {
            // The popup's own enum description is the event name, so each popup is reported under
            // its own name rather than a fixed constant.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription())
                .WithEventValue(eventValue.GetDescription()));
        }

        public void DownloadIconFailed(string taskUri, TimeSpan timeSpan)
        {
            // The elapsed time goes into the subfeature field as text in milliseconds, so 1.5
            // seconds is sent as "1500".
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                .WithEventValue("failed").WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }

        public void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                .WithEventValue("succeeded").WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }
    }
}
