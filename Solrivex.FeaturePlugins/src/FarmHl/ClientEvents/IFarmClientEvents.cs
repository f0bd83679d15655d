/*
 * Declares the farm feature's event-reporting contract and the value sets each call accepts. Every
 * enum member carries a Description string from the shared utilities attribute, such as
 * "crop_stage_finished", and that string differs from the member name. Popup and Panel also take
 * an optional extra-parameter string that defaults to null.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FarmHl.ClientEvents
{
	public interface IFarmClientEvents
	{
		void Popup(FarmPopupEventValue value, string additionalParams = null);
		void Panel(FarmPanelEventValue value, string additionalParams = null);
		/// <summary>
		/// CropRewardPopup and GrandPrizePopup take the same FarmRewardPopupValue set, so the
		/// method called, not the value, tells which popup an event belongs to.
		/// </summary>
		void CropRewardPopup(FarmRewardPopupValue value);
		void GrandPrizePopup(FarmRewardPopupValue value);
		void CycleEndNotificationPopup(FarmCycleEndNotificationPopupValue value);
	}

	public enum FarmPopupEventValue
	{
		[Description("displayed")] Displayed,
		[Description("closed")] Closed,
		[Description("tutorial")] Tutorial,
		[Description("info")] Info,
		[Description("buy")] Buy,
		[Description("crop_stage_finished")] CropStageFinished,
		[Description("crop_finished")] CropFinished,
		[Description("grand_prize_received")] GrandPrizeReceived,
		[Description("next_tool_clicked")] NextToolClicked,
		[Description("prev_tool_clicked")] PrevToolClicked,
		[Description("info_tooltip")] InfoTooltip,
		[Description("not_enough_cash")] NotEnoughCash,
		[Description("wrong_tool")] WrongTool,
		[Description("week_updated")] WeekUpdated,
	}

	public enum FarmPanelEventValue
	{
		[Description("collapsed")] Collapsed,
		[Description("expanded")] Expanded,
		[Description("ended_toast")] EndedToast,
		[Description("new_crops_toast")] NewCropsToast,
		[Description("week_ending_toast")] WeekEndingToast,
		[Description("clicked")] Clicked,
	}

	public enum FarmRewardPopupValue
	{
		[Description("displayed")] Displayed,
		[Description("closed")] Closed,
		[Description("collected")] Collected,
		[Description("start_sharing")] StartSharing,
	}

	public enum FarmCycleEndNotificationPopupValue
	{
		[Description("last_chance_displayed")] LastChanceDisplayed,
		[Description("last_week_displayed")] LastWeekDisplayed,
		[Description("last_day_of_week_displayed")] LastDayOfWeekDisplayed,
		[Description("closed")] Closed,
	}
}
