/*
 * Defines string keys for the BeSocial feature's client properties and the initiator names that
 * say where a social action was opened from. ConditionParams turns a handler name, and optionally
 * a trigger name, into four dotted property keys. Conditions and DefaultConditions build those
 * keys under the "fconnect" prefix.
 */
namespace Solrivex.Features.BeSocial
{
	public static class BeSocialConstants
	{
		public static class ClientProperties
		{
			public const string Triggers = "fconnect.triggers";
			public const string CoinsReward = "fconnect.coinsReward";
			public const string LoyaltyPointsReward = "fconnect.loyaltyReward";
			public const string RateUsIsHided = "settings.rateUsIshided";
			
			/// <summary>
			/// Each key is the prefix joined by dots to list, min, each or minLevel; the
			/// constructors set them once and the private setters keep them fixed afterwards.
			/// </summary>
			public class ConditionParams
			{
				public ConditionParams(string handlerName)
				{
					List = handlerName + ".list";
					Min = handlerName + ".min";
					Each = handlerName + ".each";
					MinLevel = handlerName + ".minLevel";
				}

				/// <summary>
				/// The trigger name becomes a middle segment, so ("fconnect", "invite") gives
				/// "fconnect.invite.min" where the one-argument form gives "fconnect.min".
				/// </summary>
				public ConditionParams(string handlerName, string triggerName)
				{
					List = handlerName + "." + triggerName + ".list";
					Min = handlerName + "." + triggerName + ".min";
					Each = handlerName + "." + triggerName + ".each";
					MinLevel = handlerName + "." + triggerName + ".minLevel";
				}

				public string List { get; private set; }

				public string Min { get; private set; }

				public string Each { get; private set; }

				public string MinLevel { get; private set; }
			}

			/// <summary>
			/// The trigger's own keys, for example "fconnect.invite.list" for "invite".
			/// </summary>
			public static ConditionParams Conditions(string triggerBaseName)
			{
				return new ConditionParams("fconnect", triggerBaseName);
			}

			/// <summary>
			/// The keys with no trigger segment, such as "fconnect.each".
			/// </summary>
			public static ConditionParams DefaultConditions()
			{
				return new ConditionParams("fconnect");
			}
		}
		
		public static class Initiators
		{
			public const string OpenInvitesInapp = "open_invites_inapp";
			public const string CollectSocialGift = "collect_social_gift";
			public const string CollectGabyGift = "collect_gaby_gift";
			
			public const string OpenInvites = "lobby_invite";
			public const string OpenLeaderboard = "lobby_leaderboard";
			public const string OpenContestsLeaderboard = "lobby_contsts_leaderboard";
			public const string OpenGiftFeed = "lobby_gift_feed";
			public const string OpenSendGifts = "lobby_send_gifts";
			public const string InboxPopup = "inbox_popup";
			public const string Settings = "settings";
			public const string Inapp = "inapp";
			public const string DailyBonus = "daily_bonus";
			public const string KingOfSlotPopup = "king_of_slot_popup";
			public const string KingOfSlotRules = "king_of_slot_rules";
			public const string NotEnoughCoins = "not_enough_coins";
			public const string JackpotJoin = "jackpot_join";
		}
	}
}
