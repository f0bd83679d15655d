/*
 * Groups string constants for analytics logging, nested by role: content type names, event names
 * and one parameter key.
 */
namespace Facebook.Common
{
    public static class FbLoggerConstants
    {
        public static class ContentType
        {
            public const string Settings = "settings";
            public const string PaymentPage = "payment_page";
            public const string PersonalOffer = "personal_offer";
            public const string ContestsView = "contests";
            public const string GiftFeed = "gift_feed";
            public const string SendGifts = "send_gifts";
            public const string InvitePopup = "invite_popup";
            public const string InviteView = "invite_view";
            public const string SocialChannelsPopup = "social_channels_popup";
            public const string SocialChannelsView = "social_channels_view";
            public const string Machine = "machine";
            /// <summary>
            /// The name and value differ here: NotEnoughBalance stands for out_of_coins.
            /// </summary>
            public const string NotEnoughBalance = "out_of_coins";
        }

        public static class Events
        {
            /// <summary>
            /// PurchaseCanceled holds a value naming a failed purchase, not a cancelled one.
            /// </summary>
            public const string PurchaseCanceled = "fb_mobile_purchase_failed";
            /// <summary>
            /// Unlike the event above, these two values contain capitals and, for FbShare, a space.
            /// </summary>
            public const string FbShare = "FB share";
            public const string Invite = "Invite";
        }

        public static class Params
        {
            /// <summary>
            /// Parameter key for a cancel reason, matching the cancelReason argument of
            /// LogPurchaseCanceled.
            /// </summary>
            public const string CancelReason = "Cancel Reason";
        }
    }
}
