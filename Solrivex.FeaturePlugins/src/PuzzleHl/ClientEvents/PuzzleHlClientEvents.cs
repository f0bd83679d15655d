/*
 * Reports player interactions with the puzzle_hl feature to analytics. Each method turns its enum
 * value into a string with GetDescription and builds a FluentClientEvent from the shared EventType
 * and a per-surface event name. It then passes that event to the injected IAnalyticsService. Only
 * Panel and MainPopup attach additionalParams, which default to null.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.PuzzleHl.ClientEvents
{
	class PuzzleHlClientEvents : IPuzzleHlClientEvents
	{
		//General constants
		public const string EventType = "puzzle_hl";
		public const string EventNamePanel = "panel";
		public const string EventNameMainPopup = "mainPopup";
		public const string EventNameInfoPopup = "infoPopup";
		public const string EventNameGrandRewardPopup = "grandRewardPopup";
		/// <summary>
		/// The string sent for NewCyclePopup is "nextCyclePopup", not a name built from the
		/// constant or method name.
		/// </summary>
		public const string EventNameNewCyclePopup = "nextCyclePopup";
		public const string EventNameEndedPopup = "eventEndedPopup";
		public const string EventNameInboxDailyGift = "inboxDailyGift";

		readonly IAnalyticsService _analyticsService;

		public PuzzleHlClientEvents(IAnalyticsService analyticsService)
		{
			// The service is stored without a null check, so a null service fails only when the
			// first event is tracked.
			_analyticsService = analyticsService;
		}

		public void Panel(PuzzleHlPanelEventValue value, string additionalParams = null)
		{
			// The event type and name are fixed constants; only the value and the optional params
			// change from call to call.
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNamePanel)
				.WithEventValue(value.GetDescription()).WithAdditionalParams(additionalParams));
		}

		public void MainPopup(PuzzleHLMainPopupEventValue value, string additionalParams = null)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameMainPopup)
				.WithEventValue(value.GetDescription()).WithAdditionalParams(additionalParams));
		}

		/// <summary>
		/// Unlike Panel and MainPopup, the methods from here on take no additional parameters.
		/// </summary>
		public void InfoPopup(PuzzleHLInfoPopupEventValue value)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameInfoPopup)
				.WithEventValue(value.GetDescription()));
		}

		public void GrandRewardPopup(PuzzleHLGrandRewardPopupEventValue value)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameGrandRewardPopup)
				.WithEventValue(value.GetDescription()));
		}

		public void NewCyclePopup(PuzzleHLNewCyclePopupEventValue value)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameNewCyclePopup)
				.WithEventValue(value.GetDescription()));
		}


		public void EventEndedPopup(PuzzleHLEndedPopupEventValue value)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameEndedPopup)
				.WithEventValue(value.GetDescription()));
		}
		
		public void InboxDailyGift(PuzzleHLInboxDailyGiftEventValue value)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameInboxDailyGift)
				.WithEventValue(value.GetDescription()));
		}
	}
}
