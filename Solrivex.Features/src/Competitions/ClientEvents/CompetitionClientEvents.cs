/*
 * Turns competition downloads and popup, button and toast actions into analytics events. Each
 * public method builds a FluentClientEvent with the "competitions" type and a fixed event name,
 * attaches a value, and passes it straight to the injected analytics service. Nothing is stored
 * between calls. The two download methods also record the elapsed time in milliseconds as the
 * subfeature and the URI as additional parameters.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions.ClientEvents
{
    public class CompetitionClientEvents : ICompetitionClientEvents
    {
        private const string CompetitionsEventType = "competitions";
        private const string DownloadEventName = "download";
        private const string InfoEventName = "info";
        private const string SlideBtnEventName = "slide_btn";
        private const string WinPopupEventName = "win_popup";
        private const string FailPopupEventName = "fail_popup";
        private const string ToastEventName = "toast";
        
        /// <summary>
        /// Both download outcomes use the same "download" event name, so only these values tell
        /// failure from completion.
        /// </summary>
        private const string FailedEventValue = "failed";
        private const string CompletedEventValue = "completed";

        private readonly IAnalyticsService _analyticsService;

        public CompetitionClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }
        
        /// <summary>
        /// TotalMilliseconds is a double formatted with the current culture, so 1234.5 ms can come
        /// out as "1234.5" or "1234,5" depending on the device locale.
        /// </summary>
        public void DownloadFailed(string uri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(CompetitionsEventType, DownloadEventName)
                .WithEventValue(FailedEventValue)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString())
                .WithAdditionalParams(uri));
        }

        public void DownloadCompleted(string uri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(CompetitionsEventType, DownloadEventName)
                .WithEventValue(CompletedEventValue)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString())
                .WithAdditionalParams(uri));
        }

        /// <summary>
        /// The value is logged as the string GetDescription returns for it, not the enum's numeric
        /// value.
        /// </summary>
        public void CompetitionInfo(CompetitionPopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(CompetitionsEventType, InfoEventName)
            .WithEventValue(value.GetDescription()));
        }
        
        public void SlideBtn(SlideBtnEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(CompetitionsEventType, SlideBtnEventName)
                .WithEventValue(value.GetDescription()));
        }
        
        public void WinPopup(CompetitionWinPopupEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(CompetitionsEventType, WinPopupEventName)
                .WithEventValue(value.GetDescription()));
        }
        
        /// <summary>
        /// The event is reported under the "fail_popup" name, with the same value type that
        /// CompetitionInfo takes.
        /// </summary>
        public void ParticipatedPopup(CompetitionPopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(CompetitionsEventType, FailPopupEventName)
                .WithEventValue(value.GetDescription()));
        }
        
        public void CompetitionToast(CompetitionToastType type)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(CompetitionsEventType, ToastEventName)
                .WithEventValue(type.GetDescription()));
        }
    }
}
