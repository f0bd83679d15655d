/*
 * Holds the banner feature's string constants, grouped into nested static classes for subtypes,
 * action names, a flow name and a parameter key. All of them are const, so their values are copied
 * into referencing assemblies at compile time, and changing one means rebuilding those assemblies.
 */
namespace Solrivex.Features.Banners
{
    public class BannerConstants
    {
        public const string FeatureName = "BannerFeature";
        /// <summary>
        /// Subtype values are snake_case and do not always match the member name. OpenGifts holds
        /// open_send_receives_coins and OpenInvites holds open_invite, so match on the value.
        /// </summary>
        public static class SubTypes
        {
            public const string OpenMachine = "open_machine";
            public const string OpenInvites = "open_invite";
            public const string OpenGifts = "open_send_receives_coins";
            public const string OpenContest = "open_contest";
            public const string OpenContinuousPurchase = "open_continuous_purchase";
            public const string OpenPayment = "open_payment";
            public const string OpenChallenge = "open_challenge";
            public const string OpenBrowser = "open_browser";
            public const string OpenPiggy = "open_piggy";
            public const string OpenInviteFriends = "open_invite_friends";
            public const string OpenInbox = "open_inbox";
            public const string OpenProfile = "open_profile";
            public const string FBConnect = "fb_connect";
        }

        /// <summary>
        /// Five of these six names carry the banners. prefix; TrackBannerEvent does not.
        /// </summary>
        public static class Actions
        {
            public const string TrackBannerEvent = "TrackBannerEvent";
            public const string OpenContest = "banners.open_contest";
            public const string OpenPayments = "banners.open_payments";
            public const string OpenGifts = "banners.open_gifts";
            public const string OpenContinuousPurchase = "banners.open_continuous_purchase";
            public const string FBConnect = "banners.fb_connect";
        }
        
        public static class Flows
        {
            public const string BannerAction = "BannerAction";
        }
        
        public static class Params
        {
            public const string PaymentPageId = "paymentPageId";
        }
        
    }
}
