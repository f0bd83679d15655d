/*
 * Declares the value sets and the interface for Plinko client events: basket tiers, popup names,
 * popup actions, tooltip kinds and panel actions. Each enum member carries an uppercase or
 * snake_case DescriptionAttribute string. IPlinkoClientEvents takes these enums as arguments,
 * alongside icon download timings and banner and in-app clicks.
 */
using System;
using Autofac;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.FeaturePlugins.Plinko
{
	/// <summary>
	/// Basket tiers live in the Plinko namespace rather than ClientEvents, so code using them must
	/// import Solrivex.FeaturePlugins.Plinko.
	/// </summary>
	public enum BasketType
	{
		[DescriptionAttribute("GOLD")] Gold,
		[DescriptionAttribute("SILVER")] Silver,
		[DescriptionAttribute("BRONZE")] Bronze,
	}
}

namespace Solrivex.FeaturePlugins.Plinko.ClientEvents
{
	public enum PlinkoPopupValue
	{
		[DescriptionAttribute("displayed")]	Displayed,
		[DescriptionAttribute("closed")]	Closed,
		[DescriptionAttribute("collected")]	Collected,
		[DescriptionAttribute("start_sharing")]	StartSharing,
		[DescriptionAttribute("info")]	Info,
		[DescriptionAttribute("buy")]	Buy,
		[DescriptionAttribute("next")]	Next,
		[DescriptionAttribute("back")]	Back,
		[DescriptionAttribute("go_spin")] GoSpin,
		[DescriptionAttribute("drop")] Drop,
		[DescriptionAttribute("reward_round")] RewardRound,
		/// <summary>
		/// New members go at the end, because inserting one earlier would shift the integer value
		/// of every member after it.
		/// </summary>
		[DescriptionAttribute("closed_by_timer")] ClosedByTimer
		
	}

	public enum PlinkoPopup
	{
		[DescriptionAttribute("main_popup")] Main,
		[DescriptionAttribute("new_cycle_popup")] NewCycle,
		[DescriptionAttribute("new_round_popup")] NewRound,
		[DescriptionAttribute("no_drops_popup")] NoDrops,
		[DescriptionAttribute("multi_win_summary_popup")] MultiWinSummary,
		[DescriptionAttribute("end_crm_popup")]	EndCrm,
		[DescriptionAttribute("info_popup")]	Info,
		[DescriptionAttribute("rounds_map_popup")] RoundsMap,
		[DescriptionAttribute("round_complete_popup")] RoundComplete
	}

	/// <summary>
	/// Member names and strings can differ; for example, EndsSoon carries "end_soon".
	/// </summary>
	public enum PlinkoTooltip
	{
		[DescriptionAttribute("grand_prize")]	GrandPrize,
		[DescriptionAttribute("free_balls")]	FreeBalls,
		[DescriptionAttribute("good_luck")]	GoodLuck,
		[DescriptionAttribute("not_qualified_bet")]	NotQualifiedBet,
		[DescriptionAttribute("end_soon")]	EndsSoon,
		[DescriptionAttribute("spin_to_get")]	SpinToGet,
		[DescriptionAttribute("disk_available")]	DiskAvailable
	}
    
	public enum PlinkoPanelEventValue
	{
		[DescriptionAttribute("collapsed")]	Collapsed,
		[DescriptionAttribute("expanded")]	Expanded,
		[DescriptionAttribute("clicked")]	Clicked,
		[DescriptionAttribute("progress")] 	Progress,
		[DescriptionAttribute("new_balls")] NewBalls,
		[DescriptionAttribute("displayed")]	Displayed,
		[DescriptionAttribute("hidden")]	Hidden,
	}
    
	public interface IPlinkoClientEvents
	{
		void DownloadIconFailed(string taskUri, TimeSpan timeSpan);
		void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);
		void BannerClicked();
		void Panel(PlinkoPanelEventValue value);
		/// <summary>
		/// Pairs a popup with an action. additionalParams defaults to null, so a call may pass only
		/// the popup and the value.
		/// </summary>
		void Popup(PlinkoPopup popup, PlinkoPopupValue value, string additionalParams = null);
		void Tooltip(PlinkoTooltip tooltip);
		void InappClicked();
	}
}
