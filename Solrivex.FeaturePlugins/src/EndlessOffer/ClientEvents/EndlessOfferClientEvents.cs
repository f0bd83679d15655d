/*
 * Builds analytics events for the endless offer and sends them through IAnalyticsService. Every
 * event uses the type "endless_offer". Enum arguments are sent as their GetDescription text, and
 * download events carry the task URI and the elapsed time.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.EndlessPersonalOffer.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.EndlessOffer.ClientEvents
{
    public class EndlessOfferClientEvents : IEndlessOfferClientEvents
    {
        /// <summary>
        /// Shared event type for every event this class tracks; the second FluentClientEvent
        /// argument varies per event.
        /// </summary>
        public const string EventType = "endless_offer";
        public const string SlotPanelEventName = "indicator";
        public const string DownloadEventName = "scene_download";
        
        private readonly IAnalyticsService _analyticsService;

        public EndlessOfferClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Always tracked under the name "indicator"; only the value changes with eventName.
        /// </summary>
        public void IndicatorEvent(EndlessOfferPanelEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(
                    EventType, 
                    SlotPanelEventName)
                .WithEventValue(eventName.GetDescription()));
        }

        /// <summary>
        /// The popup's description becomes the event name itself, so each popup is tracked under
        /// its own name.
        /// </summary>
        public void PopupEvent(EndlessOfferPopupName name, EndlessOfferPopupEventValue eventValue)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription())
                .WithEventValue(eventValue.GetDescription()));
        }

        /// <summary>
        /// The elapsed time goes into the subfeature field as a millisecond string, so 1.5 seconds
        /// is sent as "1500". The task URI goes in the additional params.
        /// </summary>
        public void DownloadIconFailed(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                .WithEventValue("failed")
                .WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }

        /// <summary>
        /// Same layout as DownloadIconFailed, with the value "succeeded".
        /// </summary>
        public void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                .WithEventValue("succeeded")
                .WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }
    }
}
