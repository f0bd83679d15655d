/*
 * Three enums name the album popups, the popup actions and the panel actions. Each member carries
 * a lowercase snake_case Description text, and IAlbumV6ClientEvents takes these enums as its
 * arguments.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents
{
	public enum AlbumV6PopupName
	{
		[Description("popup")]
		MainPopup,

		[Description("reward_album")]
		RewardAlbum,

		[Description("reward_challenge")]
		RewardChallenge,

		[Description("scratch_card")]
		ScratchCard,

		[Description("view_album")]
		ViewAlbum,
        

        [Description("info")]
		Info,

		[Description("personal_offer")]
		PersonalOffer,

		[Description("duplicate_shop")]
		DuplicateShop,

		[Description("use_joker")]
		UseJoker,

		[Description("play_again")]
        PlayAgain
    }

	/// <summary>
	/// Info appears here as an action and also in AlbumV6PopupName as a popup, both with the text
	/// info, so the text alone does not show which enum it came from.
	/// </summary>
	public enum AlbumV6PopupEventValue
	{
		[Description("displayed")]
		Displayed,

		[Description("closed")]
		Closed,

		[Description("info")]
		Info,

		[Description("get_packs")]
		GetPacks,

		[Description("tutorial")]
		Tutorial,

		[Description("collected")]
		Collected,

		[Description("start_sharing")]
		StartSharing,

		[Description("view_card")]
        ViewCard,

		[Description("next_album")]
		NextAlbum,

		[Description("prev_album")]
		PrevAlbum,

		[Description("next_info")]
		NextInfo,

		[Description("prev_info")]
		PrevInfo,

		[Description("buy")]
		Buy,

		[Description("duplicate_shop_clicked")]
		DuplicateShopClicked,

		[Description("collect_free_pack")]
		CollectFreePack,

		[Description("change_duplicates_clicked")]
		ChangeDuplicatesClicked,

		[Description("exchange_duplicates")]
		ExchangeDuplicates,

		[Description("joker_flow_started")]
		JokerFlowStarted,

		[Description("card_for_joker_selected")]
		CardForJokerSelected,

		[Description("tooltip_shown")]
		TooltipShown
	}

	/// <summary>
	/// Members are numbered from 0 in order, so adding a new member at the end leaves the existing
	/// numbers unchanged.
	/// </summary>
	public enum AlbumV6PanelEventValue
	{
		[Description("collapsed")]
		Collapsed,

		[Description("expanded")]
		Expanded,

		[Description("ending_toast")]
		EndingToast,

		[Description("before_end_toast")]
		BeforeEndToast,

		[Description("clicked")]
		Clicked
	}
}
