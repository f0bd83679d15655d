/*
 * Holds the shop's string constants: scene type keys for payment page items and tooltips, action
 * and flow names, and parameter keys. It also defines enums for the shop pages and the gift button
 * states. ShopPage values carry Description strings; GiftShopBtnStates values have none.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Shop
{
    public static class ShopConstants
    {
        /// <summary>
        /// Same string, "shop", as Actions.Shop and Flows.Shop, so changing one does not change the
        /// others.
        /// </summary>
        public const string CollectibleSource = "shop";

        public static class SceneTypes
        {
            public const string BundleItem = "paymentPage.bundleItem";
            public const string BundleTooltip = "paymentPage.bundleTooltip";
            public const string SingleTooltip = "paymentPage.singleTooltip";
            /// <summary>
            /// The key reads "wheelBundleItem" while the constant is named BoosterPageBundleItem;
            /// lookups match on the string.
            /// </summary>
            public const string BoosterPageBundleItem = "paymentPage.wheelBundleItem";
            public const string PurchaseSuccessItem = "paymentPage.purchaseSuccessItem";
            public const string InboxNotificationItem = "paymentPage.inboxNotificationItem";
        }

        public static class Actions
        {
            public const string Shop = "shop";
            public const string SubscriptionPromotion = "subscription_promotion";
            public const string PaymentPageLink = "payment_page_link";
            /// <summary>
            /// Same string as Flows.HandleFinishPurchaseFlow, so the action and the flow share one
            /// name.
            /// </summary>
            public const string HandleFinishPurchaseAction = "handle_finish_purchase_flow";
            public const string OpenPpCoins = "open_pp_coins";
            public const string OpenPpBoosters = "open_pp_boosters";
            public const string OpenPpSubscriptions = "open_pp_subscriptions";
        }

        public static class Params
        {
            /// <summary>
            /// nameof yields the string "FinishPurchaseInitiator", so renaming this constant also
            /// changes the parameter key.
            /// </summary>
            public const string FinishPurchaseInitiator = nameof(FinishPurchaseInitiator);
            /// <summary>
            /// A short literal key, "FP", unlike the nameof-derived key above.
            /// </summary>
            public const string FinishPurchaseResponse = "FP";
        }

        public static class Flows
        {
            public const string Shop = "shop";
            public const string HandleFinishPurchaseFlow = "handle_finish_purchase_flow";
        }
    }

    public enum ShopPage
    {
        [Description("coins")]
        Coins,
        [Description("boosters")]
        Boosters,
        [Description("subscriptions")]
        Subscriptions
    }

    /// <summary>
    /// Carries no Description strings, so these states are not mapped to text the way ShopPage is.
    /// </summary>
    public enum GiftShopBtnStates
    {
        Collect,
        DoubleWithAds,
        DoubleWithAdsInApp,
        DoubledCollect,
        Hide
    }
}
