/*
 * Shop feature module: it registers the inbox collectible source with Autofac and maps five
 * payment-page scene types to scene names inside zipped popup resources. Each loader builds its
 * scene file name by adding a fixed suffix to the item type it is given.
 */
using System;
using Autofac;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Shop.Services;

namespace Solrivex.Features.Shop
{
    public class ShopFeature : FeatureBase
    {
        public override string Name { get { return "PaymentPage"; } }

        /// <summary>
        /// The same type is also returned by InboxCollectiblesSource, so the container can resolve
        /// whatever that property names.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            builder.RegisterType<ShopInboxCollectibleSource>();
        }

        public override Type InboxCollectiblesSource { get { return typeof(ShopInboxCollectibleSource); } }

        public const string PopupsResourcePath = "Popups/Popups.zip";
        public const string PopupsItemsResourcePath = "Popups/PurchaseSuccessfulItems.zip";
        public const string PaymentPageResourcePath = "Popups/PaymentPage.zip";

        /// <summary>
        /// Each loader ignores its first argument and uses only the item type. For an item type
        /// "gold", the loaders give "gold.scene", "gold_tooltip.scene", "gold_booster_page.scene"
        /// (all from PaymentPage.zip), "gold.scene" from PurchaseSuccessfulItems.zip and
        /// "gold_inbox_notification.scene" from Popups.zip.
        /// </summary>
        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            config.ConfigureSceneNameGeneratorLoader(SceneLoaderKey.BySceneType("paymentPage.bundleItem"),
                PaymentPageResourcePath,
                (_, itemType) => itemType + ".scene");

            config.ConfigureSceneNameGeneratorLoader(SceneLoaderKey.BySceneType("paymentPage.bundleTooltip"),
                PaymentPageResourcePath,
                (_, itemType) => itemType + "_tooltip.scene");

            config.ConfigureSceneNameGeneratorLoader(SceneLoaderKey.BySceneType("paymentPage.wheelBundleItem"),
                PaymentPageResourcePath,
                (_, itemType) => itemType + "_booster_page.scene");

            config.ConfigureSceneNameGeneratorLoader(SceneLoaderKey.BySceneType("paymentPage.purchaseSuccessItem"),
                PopupsItemsResourcePath,
                (_, itemType) => itemType + ".scene");

            config.ConfigureSceneNameGeneratorLoader(SceneLoaderKey.BySceneType("paymentPage.inboxNotificationItem"),
                PopupsResourcePath,
                (_, itemType) => itemType + "_inbox_notification.scene");
        }
    }
}
