/*
 * Sends Choose CRM analytics events through IAnalyticsService. Every event uses the event type
 * "choose_crm". Popup events carry the event value's description and optional extra parameters.
 * Download events record "failed" or "succeeded", with the task Uri as additional parameters and
 * the duration in milliseconds as the subfeature.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ChooseCrm.ClientEvents {
	public class ChooseCrmClientEvents : IChooseCrmClientEvents {
		public const string EventType = "choose_crm";
		public const string PopupEventName = "popup";
		public const string DownloadEventName = "download";
		private readonly IAnalyticsService _analyticsService;

		public ChooseCrmClientEvents(IAnalyticsService analyticsService) {
			_analyticsService = analyticsService;
		}

		/// <summary>
		/// The controller passes the chosen CRM name as additionalParams when it reports a choice.
		/// </summary>
		public void Popup(ChooseCrmPopupEventValue value, string additionalParams = null) {
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, PopupEventName)
				.WithEventValue(value.GetDescription()).WithAdditionalParams(additionalParams));
		}

		public void DownloadSceneFailed(string taskUri, TimeSpan timeSpan) {
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
				.WithEventValue("failed").WithAdditionalParams(taskUri).WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
		}

		/// <summary>
		/// A duration of 1.5 s is sent as the subfeature "1500".
		/// </summary>
		public void DownloadSceneSucceeded(string taskUri, TimeSpan timeSpan) {
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
				.WithEventValue("succeeded").WithAdditionalParams(taskUri).WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
		}
	}
}
