/*
 * Defines the values and the contract for puzzle feature analytics: each enum names the actions
 * one screen or panel can report, and each Description string attached to a value is what gets
 * sent for it. The interface has one method per screen, each taking that screen's own enum, so a
 * value can only be reported for the screen it belongs to.
 */
using Autofac;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.FeaturePlugins.PuzzleHl.ClientEvents
{
   
	/// <summary>
	/// Puzzle event values use camelCase strings, unlike the snake_case values of other features.
	/// </summary>
	public enum PuzzleHlPanelEventValue
	{
		[DescriptionAttribute("clicked")]	Clicked,
		[DescriptionAttribute("arrowClicked")]	ArrowClicked,
		[DescriptionAttribute("minimized")]	Minimized,
		[DescriptionAttribute("maximized")]	Maximized,
		[DescriptionAttribute("endToast")]	EndToast
	}
	/// <summary>
	/// The main popup reports display, closing, the tutorial, piece choice and each control the
	/// player clicks, so it has many more values than the other popups.
	/// </summary>
	public enum PuzzleHLMainPopupEventValue
	{
		[DescriptionAttribute("displayed")]	Displayed,
		[DescriptionAttribute("info")]	Info,
		[DescriptionAttribute("buyClicked")]	BuyClicked,
		[DescriptionAttribute("balanceClicked")]	BalanceClicked,
		[DescriptionAttribute("grandPrizeClicked")]	GrandPrizeClicked,
		[DescriptionAttribute("progressClicked")]	ProgressClicked,
		[DescriptionAttribute("useChipsClicked")]	UseChipsClicked,
		[DescriptionAttribute("collectPrizeClicked")]	CollectPrizeClicked,
		[DescriptionAttribute("choosePiece")]	ChoosePiece,
		[DescriptionAttribute("closed")]	Closed,
		[DescriptionAttribute("tutorial")]	Tutorial,

	}
    
	public enum PuzzleHLGrandRewardPopupEventValue
	{
		[DescriptionAttribute("displayed")]	Displayed,
		[DescriptionAttribute("closed")]	Closed,
		/// <summary>
		/// The only snake_case value among the puzzle events.
		/// </summary>
		[DescriptionAttribute("start_sharing")]	StartSharing,
	}
    
	/// <summary>
	/// The info, new cycle and ended popups share the same two strings, "displayed" and "closed";
	/// the separate enum types and methods keep them apart.
	/// </summary>
	public enum PuzzleHLInfoPopupEventValue
	{
		[DescriptionAttribute("displayed")]	Displayed,
		[DescriptionAttribute("closed")]	Closed
	}
    
	public enum PuzzleHLNewCyclePopupEventValue
	{
		[DescriptionAttribute("displayed")]	Displayed,
		[DescriptionAttribute("closed")]	Closed
	}

	public enum PuzzleHLEndedPopupEventValue
	{
		[DescriptionAttribute("displayed")]	Displayed,
		[DescriptionAttribute("closed")]	Closed
	}
    
	/// <summary>
	/// The daily gift reports "collected" where the popups report "closed".
	/// </summary>
	public enum PuzzleHLInboxDailyGiftEventValue
	{
		[DescriptionAttribute("displayed")]	Displayed,
		[DescriptionAttribute("collected")]	Collected
	}
	
	/// <summary>
	/// PuzzleHl analytics events; enum values are sent as their Description strings.
	/// </summary>
	public interface IPuzzleHlClientEvents
	{
		/// <summary>
		/// Only Panel and MainPopup accept extra data, and it defaults to null; the other five
		/// methods send a value alone.
		/// </summary>
		void Panel(PuzzleHlPanelEventValue value, string additionalParams = null);
        void MainPopup(PuzzleHLMainPopupEventValue value, string additionalParams = null);
		void InfoPopup(PuzzleHLInfoPopupEventValue value);
		void GrandRewardPopup(PuzzleHLGrandRewardPopupEventValue value);
		void NewCyclePopup(PuzzleHLNewCyclePopupEventValue value);
		void EventEndedPopup(PuzzleHLEndedPopupEventValue value);
		void InboxDailyGift(PuzzleHLInboxDailyGiftEventValue value);
	}
}
