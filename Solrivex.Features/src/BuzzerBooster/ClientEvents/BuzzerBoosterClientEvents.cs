/*
 * Sends analytics events for the buzzer booster's popups, lobby icon, slot panel and end-of-time
 * toast. Every event uses the type "buzzer_booster" and one event name per surface. For most
 * methods the event value is the text that GetDescription returns for the enum value passed in.
 * BeforeEndToast is the exception and takes no argument.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.BuzzerBooster.ClientEvents
{
	public class BuzzerBoosterClientEvents : IBuzzerBoosterClientEvents
	{
		/// <summary>
		/// The event type shared by every event that this class sends; the name constants below
		/// tell the surfaces apart.
		/// </summary>
		public const string EventType = "buzzer_booster";
		
		public const string AfterPurchasePopupName = "after_purchase_popup";
		public const string InfoPopupName = "info_popup";
		public const string RewardPopupName = "reward_popup";
		public const string BoostMePopupName = "boost_me_popup";
		public const string CompensationPopupName = "compensation_popup";
		public const string BetterLuckPopupName = "better_luck_popup";
		public const string LobbyIconName = "lobby_icon";
		public const string BeforeEndToastName = "toast_before_end";
		public const string SlotPanelName = "slot_panel";

		private readonly IAnalyticsService _analytics;

		public BuzzerBoosterClientEvents(IAnalyticsService analytics)
		{
			_analytics = analytics;
		}
		
		public void AfterPurchasePopup(BuzzerAfterPurchaseEventValue value)
		{
			_analytics.TrackEvent(new FluentClientEvent(EventType, AfterPurchasePopupName).WithEventValue(value.GetDescription()));
		}

		public void InfoPopup(BuzzerInfoEventValue value)
		{
			_analytics.TrackEvent(new FluentClientEvent(EventType, InfoPopupName).WithEventValue(value.GetDescription()));
		}
		
		public void SlotPanel(BuzzerSlotPanelEventValue value)
		{
			_analytics.TrackEvent(new FluentClientEvent(EventType, SlotPanelName).WithEventValue(value.GetDescription()));
		}

		public void BoostMePopup(BuzzerBoostMePopupEventValue value)
		{
			_analytics.TrackEvent(new FluentClientEvent(EventType, BoostMePopupName).WithEventValue(value.GetDescription()));
		}

		/// <summary>
		/// RewardPopup and CompensationPopup take the same value type and are told apart only by
		/// their event names.
		/// </summary>
		public void RewardPopup(BuzzerCollectPopupEventValue value)
		{
			_analytics.TrackEvent(new FluentClientEvent(EventType, RewardPopupName).WithEventValue(value.GetDescription()));
		}
		
		public void CompensationPopup(BuzzerCollectPopupEventValue value)
		{
			_analytics.TrackEvent(new FluentClientEvent(EventType, CompensationPopupName).WithEventValue(value.GetDescription()));
		}

		public void BetterLuckPopup(BuzzerBetterLuckEventValue value)
		{
			_analytics.TrackEvent(new FluentClientEvent(EventType, BetterLuckPopupName).WithEventValue(value.GetDescription()));
		}

		public void LobbyIcon(BuzzerLobbyIconEventValue value)
		{
			_analytics.TrackEvent(new FluentClientEvent(EventType, LobbyIconName).WithEventValue(value.GetDescription()));
		}

		/// <summary>
		/// The value is a fixed string here because this event has no state to report.
		/// </summary>
		public void BeforeEndToast()
		{
			_analytics.TrackEvent(new FluentClientEvent(EventType, BeforeEndToastName).WithEventValue("time_about_to_end_toast_shown"));
		}
	}
}
