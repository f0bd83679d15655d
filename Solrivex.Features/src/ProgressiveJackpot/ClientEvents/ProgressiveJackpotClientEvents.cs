/*
 * Reports progressive jackpot analytics to the analytics service. Each method builds one client
 * event with the shared event type and a fixed event name, sets its value from an enum description
 * or a given string, and tracks it.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ProgressiveJackpot.ClientEvents
{
	public class ProgressiveJackpotClientEvents : IProgressiveJackpotClientEvents
	{
		private readonly IAnalyticsService _analyticsService;

		/// <summary>
		/// Every event sent from here carries this type, and the names below tell apart the screens
		/// or notifications within it.
		/// </summary>
		public const string EventType = "progressive_jackpot";
		public const string PickBetPopupEventName = "pick_bet_popup";
		public const string JackpotWindowEventName = "jackpot_window";
		public const string JackpotPanelEventName = "jackpot_panel";
		public const string WinPopupEventName = "win_popup";
		public const string GamePanelEventName = "game_panel";
		public const string WinNotificationEventName = "win_notification";
		public const string BetNotificationEventName = "bet_notification";
		public const string LobbyPanelEventName = "lobby_panel";

		public ProgressiveJackpotClientEvents(IAnalyticsService analyticsService)
		{
			_analyticsService = analyticsService;
		}

		public void PickBetPopup(JackpotBetPopupEventValue value)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, PickBetPopupEventName)
				.WithEventValue(value.GetDescription()));
		}

		public void LobbyPanelClick(LobbyPanelClickEventValue value)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, LobbyPanelEventName)
				.WithEventValue(value.GetDescription()));
		}

		/// <summary>
		/// additionalParams defaults to null and is forwarded to the event builder as given.
		/// </summary>
		public void JackpotWindow(JackpotWindowEventValue value, string additionalParams = null)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, JackpotWindowEventName)
				.WithEventValue(value.GetDescription()).WithAdditionalParams(additionalParams));
		}

		/// <summary>
		/// Logged under the jackpot window name with the Scroll value, so scroll events differ from
		/// other window events only by that value and by the scroll type carried in additional
		/// params.
		/// </summary>
		public void JackpotWindowScroll(JackpotScrollType scrollType)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, JackpotWindowEventName)
				.WithEventValue(JackpotWindowEventValue.Scroll.GetDescription())
				.WithAdditionalParams(scrollType.GetDescription()));
		}

		public void GamePanel(JackpotGamePanelEventValue value)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, GamePanelEventName)
				.WithEventValue(value.GetDescription()));
		}

		public void WinPopup(JackpotWinEventValue value)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, WinPopupEventName)
				.WithEventValue(value.GetDescription()));
		}

		public void BetNotification(JackpotType jackpotType)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, BetNotificationEventName)
				.WithEventValue(jackpotType.GetDescription()));
		}

		/// <summary>
		/// The value is the raw jackpotType string, not an enum description, and the user id goes
		/// into additional params. The two load flags are not put into the event.
		/// </summary>
		public void WinNotification(bool userAvaLoaded, bool machineIconLoaded, string userId, string jackpotType)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, WinNotificationEventName)
				.WithEventValue(jackpotType)
				.WithAdditionalParams(userId));
		}

		public void JackpotPanel(JackpotPanelEventValue value)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(EventType, JackpotPanelEventName)
				.WithEventValue(value.GetDescription()));
		}
	}
}
