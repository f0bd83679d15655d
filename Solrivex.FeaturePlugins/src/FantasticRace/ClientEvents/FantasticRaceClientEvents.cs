/*
 * Sends the race feature's indicator, popup, icon download and in-app click activity to the
 * analytics service, with every event under the "fantastic_race" type. Each method builds a
 * FluentClientEvent, sets its value and any extra fields, and passes it to TrackEvent with false;
 * the injected service is the only state.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;
using System;

namespace Solrivex.FeaturePlugins.FantasticRace.ClientEvents
{
    public class FantasticRaceClientEvents : IFantasticRaceClientEvents
    {
        public const string EventType = "fantastic_race";
        public const string SlotPanelEventName = "indicator";
        public const string SlotPopupEventName = "popup";
        public const string DownloadEventName = "scene_download";

        private readonly IAnalyticsService _analyticsService;
        public FantasticRaceClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }
        
        public void IndicatorEvent(FantasticRacePanelEventValue eventName)
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, SlotPanelEventName)
                    .WithEventValue(eventName.GetDescription()), false);
        }

        /// <summary>
        /// The popup enum's description becomes the event name, so each popup reports under its own
        /// name rather than a fixed constant.
        /// </summary>
        public void PopupEvent(FantasticRacePopupName name, FantasticRacePopupEventValue eventValue)
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, name.GetDescription())
                    .WithEventValue(eventValue.GetDescription()), false);
        }

        /// <summary>
        /// The task URI goes into the additional params and the duration into the subfeature as
        /// millisecond text, so a 1.5 second download is sent as "1500".
        /// </summary>
        public void DownloadIconFailed(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, DownloadEventName)
                    .WithEventValue("failed")
                    .WithAdditionalParams(taskUri)
                    .WithSubfeature(timeSpan.TotalMilliseconds.ToString()), false);
        }
        
        /// <summary>
        /// Uses the same layout as the failure event, so the two differ only by the event value.
        /// </summary>
        public void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, DownloadEventName)
                    .WithEventValue("succeeded")
                    .WithAdditionalParams(taskUri)
                    .WithSubfeature(timeSpan.TotalMilliseconds.ToString()), false);
        }

        public void InappClicked()
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, "inapp")
                    .WithEventValue("clicked"), false);
        }
    }

}
