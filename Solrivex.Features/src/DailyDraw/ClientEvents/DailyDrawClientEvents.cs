/*
 * Turns daily draw happenings into analytics events. Each public method builds a client event of
 * type daily_draw, sets its name and value from the constants, and hands it to the injected
 * analytics service. Download events also carry the elapsed time and the resource URI, while click
 * events carry only their value.
 */
namespace Solrivex.Features.DailyDraw.ClientEvents
{
    using System;

    using Solrivex.Common.Analytics;
    using Solrivex.Common.Analytics.ClientEventsTracking;

    public class DailyDrawClientEvents : IDailyDrawClientEvents
    {
        private const string DailyDrawEventType = "daily_draw";

        private const string DownloadEventName = "download";
        private const string ClickEventName = "click";

        private const string FailedEventValue = "failed";
        private const string CompletedEventValue = "completed";
        private const string InfoEventValue = "info";
        private const string BuyEventValue = "buy";

        private readonly IAnalyticsService _analyticsService;

        public DailyDrawClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void DownloadFailed(string uri, TimeSpan timeSpan)
        {
            // The elapsed time goes into the subfeature slot as milliseconds text, for example 1.5
            // seconds becomes "1500", and the URI goes in as the additional parameters.
            _analyticsService.TrackEvent(new FluentClientEvent(DailyDrawEventType, DownloadEventName).WithEventValue(FailedEventValue)
                                                                                                     .WithSubfeature(timeSpan.TotalMilliseconds.ToString()).WithAdditionalParams(uri));
        }

        public void DownloadCompleted(string uri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(DailyDrawEventType, DownloadEventName).WithEventValue(CompletedEventValue)
                                                                                                     .WithSubfeature(timeSpan.TotalMilliseconds.ToString()).WithAdditionalParams(uri));
        }

        public void InfoClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(DailyDrawEventType, ClickEventName).WithEventValue(InfoEventValue));
        }

        /// <summary>
        /// Reports the value buy under the click event name, while InfoClicked reports info under
        /// the same name.
        /// </summary>
        public void ButtonClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(DailyDrawEventType, ClickEventName).WithEventValue(BuyEventValue));
        }
    }
}
