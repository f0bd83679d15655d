/*
 * Lists every source that can open the payment page, from buttons and low-balance prompts to
 * subscriptions, events, maps and boosters, each tagged with a Description string. Most tags are
 * snake_case, but ContinuesPurchase, Challenges and Banner keep capitalised tags, so a tag cannot
 * be derived from a member name. Any code that matches these strings must use the exact values
 * given here.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum PaymentPageInitiator
	{
		[Description("buy_button")]
		BuyButton,

		[Description("balance_button")]
		BalanceButton,

		[Description("nomoney")]
		Nomoney,

		[Description("inapp")]
		Inapp,

		[Description("recovery")]
		Recovery,

		[Description("ContinuesPurchase")]
		ContinuesPurchase,

		[Description("Challenges")]
		Challenges,

		[Description("Banner")]
		Banner,

		[Description("link")]
		Link,

		[Description("xp_blast")]
		XpBlast,

		[Description("progressive_bonus")]
		ProgressiveBonus,

		[Description("new_slot_subscription")]
		NewSlotSubscription,

		[Description("challenge_subscription")]
		ChallengeSubscription,

		[Description("challenge_win_subscription")]
		ChallengeWinSubscription,

		[Description("mega_bonus_tutorial")]
		MegaBonusTutorial,

		// In iOS special subscription management screen
		[Description("ios_promotion")]
		IOSPromotion,

		[Description("not_enough_coins")]
		NotEnoughCoins,

		[Description("campaign_action")]
		CampaignAction,
		[Description("daily_draw")]
		DailyDraw,
		[Description("turbo_win_in_slot")]
		TurboWinInSlot,
		[Description("turbo_win_in_lobby")]
		TurboWinInLobby,
		[Description("turbo_win_slot_popup")]
		TurboWinSlotPopup,

		[Description("cash_in_vegas_headline_map")]
		CashInVegasHeadlineMap,
		[Description("galactic_headline_map")]
		GalacticHeadlineMap,
		[Description("winter_headline_map")]
		WinterHeadlineMap,
		[Description("gabys_place_map")]
		GabysPlaceMap,
		[Description("album_headline")]
		AlbumHeadline,
		[Description("xmas_fair")]
		XmasFair,
		[Description("buzzer_booster_in_lobby")]
		BuzzerBoosterInLobby,
		/// <summary>
		/// Add new initiators after this one. Members have implicit numbers, so a member inserted
		/// earlier shifts every later value.
		/// </summary>
		[Description("buzzer_booster_in_slot")]
		BuzzerBoosterInSlot,
	}
}
