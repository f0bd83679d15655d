/*
 * Groups the string keys used by the in-app feature: parameter names, message subtypes, flow
 * action names and flow names. Code refers to these by constant name, so changing a value changes
 * it for every user of that constant at once.
 */
namespace Solrivex.Features.Inapps
{
	public class InappConstants
	{
		/// <summary>
		/// Keys for in-app message parameters, all in lower snake case.
		/// </summary>
		public static class Params
		{
			public const string BigWinName = "big_win_name";
			public const string MegaWinName = "mega_win_name";
			public const string EpicWinName = "epic_win_name";
			public const string EndsWith = "ends_with";
			public const string ShowInInbox = "show_in_inbox";
			public const string ShowSkipButton = "show_skip_button";
			public const string ShowAlways = "show_always";
			public const string ShowInCampaign = "show_in_campaign";
		}

		/// <summary>
		/// Message subtype identifiers; SupportActionConfiguration reports OpenSupport as its
		/// InAppType. Most values are lower snake case, but StandardOrder is upper case, so a
		/// value's casing cannot be inferred from its neighbours.
		/// </summary>
		public static class SubTypes
		{

			public const string OpenBrowser = "open_browser";
			public const string OpenAttributionPage = "open_attribution_page";
			public const string OpenPayment = "open_payment";
			public const string OpenBooster = "open_booster";
			public const string OpenSubscription = "open_subscription";
			public const string OpenStore = "open_store";
			public const string OpenMachine = "open_machine";
			public const string OpenInvites = "open_invites";
			public const string OpenShareSheet = "open_share_sheet";
			public const string OpenChallenge = "open_challenge";
			public const string OpenBeSocial = "open_besocial";
			public const string OpenGift = "open_gift";
			public const string ShareVideo = "share_video";
			/// <summary>
			/// The constant is named ContinuesPurchase, but its value is spelled
			/// continuous_purchase, so a search by value will not find the name.
			/// </summary>
			public const string ContinuesPurchase = "continuous_purchase";
			public const string VipScreen = "vip_screen";
			public const string OpenContests = "open_contests";
			public const string OpenGiftFeed = "open_gift_feed";
			public const string OpenInbox = "open_inbox";
			public const string OpenSendGifts = "open_send_gifts";
			public const string OpenParlays = "open_parlays";
			public const string OpenMegaBonus = "open_megabonus";
			public const string OpenPiggyBank = "open_piggy_bank";
			public const string UnknownAction = "no_action";
			public const string FbLike = "fb_like";
			public const string FbConnect = "fb_connect";
			public const string OpenProfile = "open_profile";
			public const string OpenPickACard = "open_pick_a_card";
			public const string OpenHighRollerRoom = "open_high_roller_room";
			public const string OpenChat = "open_chat";
			public const string OpenEmail = "open_email";
			public const string OpenSupport = "open_support";
			public const string StandardOrder = "STANDARD_ORDER";
			public const string AdsInAppReward = "inapp_ad";
		}

		/// <summary>
		/// Flow action names. The first five are snake case starting with inapp, and the rest are
		/// PascalCase.
		/// </summary>
		public static class Actions
		{
			public const string InApp = "inapp";
			public const string InAppPopup = "inapp_popup";
			public const string InAppList = "inapp_list";
			public const string BackToLobbyInapps = "inapp_back_to_lobby";
			public const string OutOfCoinsInApps = "inapp_out_of_coins";
			public const string ResetShownInApps = "ResetShownInApps";
			public const string DisplayInbox = "DisplayInbox";
			public const string CheckInbox = "CheckInbox";
			public const string InboxPopup = "InboxPopup";
		}

		/// <summary>
		/// InboxPopup here has the same value as Actions.InboxPopup, so comparing by string cannot
		/// tell the flow from the action.
		/// </summary>
		public static class Flows
		{
			public const string TriggerInApps = "TriggerInApps";
			public const string InboxPopup = "InboxPopup";
			public const string InappParallelAction = "InappParallelAction";
		}
	}
}
