/*
 * Pairs a personal offer received from the server with the trigger string that produced it and the
 * time it started, and converts between the server's trigger strings and the TriggerType enum. The
 * string constants are the only values the two static converters accept or produce.
 * ToServerTrigger turns each handled enum member into its constant and ToTriggerEnum turns each
 * constant back, so a round trip returns the same member. Trigger is worked out on every read from
 * ServerTrigger, which prefers the string given to the constructor over the one carried by the
 * offer DTO.
 */
using System;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PersonalOffers.Services
{
    public class Offer
    {
        /// <summary>
        /// Trigger strings as exchanged with the server; each must stay identical to its case in
        /// both ToServerTrigger and ToTriggerEnum, or the round trip between string and enum stops
        /// matching.
        /// </summary>
        public const string OnLogin = "on_login";

        public const string OnLevelUp = "on_level_up";
        public const string OnBigWin = "on_big_win";
        public const string OnFreeSpinsBigWin = "on_fs_big_win";
        public const string OnMegaWin = "on_mega_win";
        public const string OnFreeSpinsMegaWin = "on_fs_mega_win";
        public const string OnEpicWin = "on_epic_win";
        public const string OnFreeSpinsEpicWin = "on_fs_epic_win";

        /// <summary>
        /// Has no case of its own in ToTriggerEnum; the string still maps to TriggerType.Unknown
        /// through that method's default branch.
        /// </summary>
        public const string Unknown = "unknown";

        public const string BackToLobby = "back_to_lobby";

        public const string OnNotEnoughCoins = "on_not_enough_coins";

        public const string OnClosePaymentPage = "on_close_payment_page";

        public const string OnCancelPurchase = "on_cancel_purchase";

        public const string OnFinishPurchasePerUser = "on_purchase";

        public const string OnFinishPurchasePerCampaign = "on_campaign_purchase";

        public const string OnInbox = "on_inbox";

        public const string LobbyBanner = "lobby_banner";

        public const string HighRollerRoomBanner = "highroller_room_banner";

        public const string ValdariaPopupClose = "on_valdaria_popup_close";

        public const string ValdariaDraws = "on_valdaria_draws_count";

        public const string OnEnterHighRollerRoom = "enter_high_roller_room";

        /// <summary>
        /// May be null, in which case ServerTrigger falls back to the trigger on the DTO.
        /// </summary>
        private readonly string _trigger;

        /// <summary>
        /// A non-null trigger overrides the DTO's own TriggerType; when trigger is null,
        /// personalOffer must be non-null because ServerTrigger reads from it.
        /// </summary>
        public Offer(PersonalOfferDTO personalOffer, string trigger, DateTime startTime)
        {
            _trigger = trigger;
            PersonalOffer = personalOffer;
            StartTime = startTime;
        }

        public PersonalOfferDTO PersonalOffer { get; }

        public DateTime StartTime { get; }

        /// <summary>
        /// Not cached: each read goes through ServerTrigger and ToTriggerEnum again, so a string
        /// outside the constants yields TriggerType.Unknown rather than an exception.
        /// </summary>
        public TriggerType Trigger => ToTriggerEnum(ServerTrigger);

        /// <summary>
        /// Example: built with a null trigger and a DTO whose TriggerType is "on_mega_win", this
        /// returns "on_mega_win" and Trigger returns TriggerType.OnMegaWin; if both strings are
        /// null, Trigger is Unknown.
        /// </summary>
        public string ServerTrigger => _trigger ?? PersonalOffer.TriggerType;

        /// <summary>
        /// Inverse of ToTriggerEnum for every member listed here; a new TriggerType member needs a
        /// constant above, a case here and a case in ToTriggerEnum.
        /// </summary>
        public static string ToServerTrigger(TriggerType type)
        {
            switch (type)
            {
                case TriggerType.OnLogin:
                    return OnLogin;
                case TriggerType.BackToLobby:
                    return BackToLobby;
                case TriggerType.OnNotEnoughCoins:
                    return OnNotEnoughCoins;
                case TriggerType.OnClosePaymentPage:
                    return OnClosePaymentPage;
                case TriggerType.OnCancelPurchase:
                    return OnCancelPurchase;
                case TriggerType.OnLevelUp:
                    return OnLevelUp;
                case TriggerType.OnBigWin:
                    return OnBigWin;
                case TriggerType.OnFreeSpinsBigWin:
                    return OnFreeSpinsBigWin;
                case TriggerType.OnMegaWin:
                    return OnMegaWin;
                case TriggerType.OnFreeSpinsMegaWin:
                    return OnFreeSpinsMegaWin;
                case TriggerType.OnEpicWin:
                    return OnEpicWin;
                case TriggerType.OnFreeSpinsEpicWin:
                    return OnFreeSpinsEpicWin;
                case TriggerType.Unknown:
                    return Unknown;
                case TriggerType.OnFinishPurchasePerUser:
                    return OnFinishPurchasePerUser;
                case TriggerType.OnFinishPurchasePerCampaign:
                    return OnFinishPurchasePerCampaign;
                case TriggerType.OnInbox:
                    return OnInbox;
                case TriggerType.LobbyBanner:
                    return LobbyBanner;
                case TriggerType.HighRollerRoomBanner:
                    return HighRollerRoomBanner;
                case TriggerType.ValdariaPopupClose:
                    return ValdariaPopupClose;
                case TriggerType.ValdariaDraws:
                    return ValdariaDraws;
                case TriggerType.OnEnterHighRollerRoom:
                    return OnEnterHighRollerRoom;
                // Any TriggerType value without a case, including an integer cast to the enum
                // outside its members, throws instead of returning a string.
                default:
                    throw new ArgumentException("Unknown trigger type");
            }
        }

        /// <summary>
        /// Matches by exact, case-sensitive string equality against the constants, so "On_Login" or
        /// "on_login " with a trailing space falls through to Unknown.
        /// </summary>
        public static TriggerType ToTriggerEnum(string trigger)
        {
            switch (trigger)
            {
                case OnLogin:
                    return TriggerType.OnLogin;
                case BackToLobby:
                    return TriggerType.BackToLobby;
                case OnNotEnoughCoins:
                    return TriggerType.OnNotEnoughCoins;
                case OnClosePaymentPage:
                    return TriggerType.OnClosePaymentPage;
                case OnCancelPurchase:
                    return TriggerType.OnCancelPurchase;
                case OnLevelUp:
                    return TriggerType.OnLevelUp;
                case OnBigWin:
                    return TriggerType.OnBigWin;
                case OnFreeSpinsBigWin:
                    return TriggerType.OnFreeSpinsBigWin;
                case OnMegaWin:
                    return TriggerType.OnMegaWin;
                case OnFreeSpinsMegaWin:
                    return TriggerType.OnFreeSpinsMegaWin;
                case OnEpicWin:
                    return TriggerType.OnEpicWin;
                case OnFreeSpinsEpicWin:
                    return TriggerType.OnFreeSpinsEpicWin;
                case OnFinishPurchasePerUser:
                    return TriggerType.OnFinishPurchasePerUser;
                case OnFinishPurchasePerCampaign:
                    return TriggerType.OnFinishPurchasePerCampaign;
                case OnInbox:
                    return TriggerType.OnInbox;
                case LobbyBanner:
                    return TriggerType.LobbyBanner;
                case HighRollerRoomBanner:
                    return TriggerType.HighRollerRoomBanner;
                case ValdariaPopupClose:
                    return TriggerType.ValdariaPopupClose;
                case ValdariaDraws:
                    return TriggerType.ValdariaDraws;
                case OnEnterHighRollerRoom:
                    return TriggerType.OnEnterHighRollerRoom;
                // Null, empty and unrecognised strings all end here, so callers test for
                // TriggerType.Unknown rather than catching an exception.
                default:
                    return TriggerType.Unknown;
            }
        }
    }
}
