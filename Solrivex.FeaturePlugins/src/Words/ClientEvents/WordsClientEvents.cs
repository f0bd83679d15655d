/*
 * Sends the words feature's analytics. Each method builds a FluentClientEvent under EventType with
 * an event name and value, sometimes adds parameters, and hands it to the analytics service with
 * both flags false. Enum values are turned into strings through GetDescription.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;
using System;

namespace Solrivex.FeaturePlugins.Words.ClientEvents
{
    /// <summary>
    /// Sends every feature interaction to the analytics service under the single event type "words",
    /// so all of them can be filtered together.
    /// </summary>
    public class WordsClientEvents : IWordsClientEvents
    {
        public const string EventType = "words";

        /// <summary>
        /// Event names for the indicator and download events; popup events take their name from the
        /// popup enum instead.
        /// </summary>
        public const string SlotPanelEventName = "indicator";
        public const string SlotPopupEventName = "popup";

        public const string DownloadEventName = "scene_download";

        private readonly IAnalyticsService _analyticsService;

        public WordsClientEvents(IAnalyticsService analyticsService)
        {
            this._analyticsService = analyticsService;
        }

        public void IndicatorEvent(WordsPanelEventValue eventName)
        {
            // The name is fixed to "indicator" and the panel enum's description becomes the value.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, SlotPanelEventName).WithEventValue(eventName.GetDescription()), false, false);
        }

        public void PopupEvent(WordsPopupName name, WordsPopupEventValue eventValue)
        {
            // The popup's description is the event name and the action's description its value.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription()).WithEventValue(eventValue.GetDescription()), false, false);
        }

        public void DownloadIconFailed(string taskUri, TimeSpan timeSpan)
        {
            // The task URI goes into the additional params. The elapsed time goes into the
            // subfeature as milliseconds, including any fraction, formatted as text in the current
            // culture.
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, DownloadEventName).WithEventValue("failed")
                                                                                         .WithAdditionalParams(taskUri)
                                                                                         .WithSubfeature(timeSpan.TotalMilliseconds.ToString()), false, false);

        }

        /// <summary>
        /// Same shape as the failed event, with "succeeded" as the value.
        /// </summary>
        public void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, DownloadEventName).WithEventValue("succeeded")
                                                                                         .WithAdditionalParams(taskUri)
                                                                                         .WithSubfeature(timeSpan.TotalMilliseconds.ToString()), false, false);
        }

        public void InappClicked()
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, "inapp").WithEventValue("clicked"), false, false);
        }
    }
}
