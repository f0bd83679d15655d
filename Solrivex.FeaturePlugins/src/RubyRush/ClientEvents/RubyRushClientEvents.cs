/*
 * Turns RubyRush indicator, popup, scene download and in-app interactions into analytics events.
 * Each method builds a FluentClientEvent with type "ruby_rush" and a per-method event name,
 * attaches a value taken from an enum description or a literal string, and passes it to the
 * analytics service supplied to the constructor.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.RubyRush.ClientEvents
{
    public class RubyRushClientEvents : IRubyRushClientEvents
    {
        public const string EventType = "ruby_rush";
        public const string SlotPanelEventName = "indicator";
        public const string SlotPopupEventName = "popup";
        public const string DownloadEventName = "scene_download";

        private readonly IAnalyticsService _analyticsService;

        public RubyRushClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void IndicatorEvent(RubyRushPanelEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, SlotPanelEventName).WithEventValue(eventName.GetDescription()));
        }

        /// <summary>
        /// Here the popup's enum description becomes the event name itself, unlike IndicatorEvent,
        /// where the name is the fixed "indicator".
        /// </summary>
        public void PopupEvent(RubyRushPopupName name, RubyRushPopupEventValue eventValue)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription()).WithEventValue(eventValue.GetDescription()));
        }

        /// <summary>
        /// The task URI goes into the additional params and the elapsed time goes into the
        /// subfeature field as a millisecond string. For example, a 1.5 second download is recorded
        /// as "1500".
        /// </summary>
        public void DownloadIconFailed(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName).WithEventValue("failed").WithAdditionalParams(taskUri).WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }

        public void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName).WithEventValue("succeeded").WithAdditionalParams(taskUri).WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }

        public void InappClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "inapp").WithEventValue("clicked"));
        }
    }
}
