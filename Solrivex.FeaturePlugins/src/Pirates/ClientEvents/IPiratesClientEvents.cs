/*
 * Defines how the Pirates feature reports client events: icon download outcomes with the task URI
 * and elapsed TimeSpan, indicator panel actions, popup actions paired with the popup they happened
 * in, and in-app clicks. The enums supply the values for these calls, and each member carries a
 * DescriptionAttribute string.
 */
using System;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Pirates.ClientEvents
{
	public interface IPiratesClientEvents
	{
		void DownloadIconFailed(string taskUri, TimeSpan timeSpan);
		void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);
		void IndicatorEvent(PiratesPanelEventValue eventName);
		/// <summary>
		/// Takes two enums, so one popup action such as Closed can be reported for any popup name
		/// without adding a member per popup.
		/// </summary>
		void PopupEvent(PiratesPopupName name, PiratesPopupEventValue eventValue);
		void InappClicked();
	}

	public enum PiratesPanelEventValue
	{
		[DescriptionAttribute("collapsed")] Collapsed,
		[DescriptionAttribute("expanded")] Expanded,
		[DescriptionAttribute("clicked")] Clicked,
		[DescriptionAttribute("banner_clicked")] BannerClicked,
		[DescriptionAttribute("before_end_toast")] BeforeEndToast
	}

	public enum PiratesPopupEventValue
	{
		[DescriptionAttribute("displayed")] Displayed,
		[DescriptionAttribute("closed")] Closed,
		[DescriptionAttribute("click")]	Click,
		[DescriptionAttribute("buy")]	Buy,
	}

	public enum PiratesPopupName
	{
		/// <summary>
		/// The attribute string need not match the member name: MainPopup carries "popup" and
		/// NoRolls carries "out_of_rolls", so renaming a member leaves its string unchanged.
		/// </summary>
		[DescriptionAttribute("popup")]	MainPopup,
		[DescriptionAttribute("win")]	Win,
		[DescriptionAttribute("end")]	End,
		[DescriptionAttribute("sure")]	Sure,
		[DescriptionAttribute("info")]	Info,
		[DescriptionAttribute("jackpot")]	Jackpot,
		[DescriptionAttribute("grand_prize")]	GrandPrize,
		[DescriptionAttribute("island_prize")]	IslandPrize,
		[DescriptionAttribute("ship_prize")]	ShipPrize,
		[DescriptionAttribute("treasure_prize")]	TreasurePrize,
		[DescriptionAttribute("roulette_prize")]	RoulettePrize,
		[DescriptionAttribute("complete")]	Complete,
		[DescriptionAttribute("new_round")]	NewRound,
		[DescriptionAttribute("out_of_rolls")]	NoRolls,
		[DescriptionAttribute("restart")]	Restart,
		[DescriptionAttribute("personal_offer")]	PersonalOffer,
		[DescriptionAttribute("after")] After,
		[DescriptionAttribute("indicator")] Indicator
	}
}
