/*
 * Adds a piggy bank variant of Candyland Magic that is built on the shared HeadlinePiggy plugin
 * types. CandylandMagic_PiggyConstants supplies the strings that the generic piggy code reads.
 * RegisterServices binds those constants as IHeadlinePiggyConstants<ICandylandMagicManager>, next
 * to the piggy views added by AddPiggyTypes. Every generic inbox, count and after-purchase type is
 * closed over ICandylandMagicManager, so the piggy works through the manager that
 * CandylandMagicFeature registers. The piggy has its own enabled flag but reuses the same Name,
 * bundle name, purchase currency and item archive as the main feature.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic;
using Solrivex.FeaturePlugins.CandylandMagic.Inapps;
using Solrivex.FeaturePlugins.CandylandMagic.Inbox;
using Solrivex.FeaturePlugins.CandylandMagic.PiggyView;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.FeaturePlugins.CandylandMagic.UI;
using Solrivex.FeaturePlugins.CandylandMagic.UI.Maps;
using Solrivex.FeaturePlugins.CandylandMagic.ViewFactory;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.HeadlinePiggy.Inbox;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic
{
    /// <summary>
    /// Fixed strings that the generic piggy code reads: client property names, log and analytics
    /// prefixes, and download, purchase and event types. PurchaseType equals the main feature's
    /// PurchaseCurrency.
    /// </summary>
    public class CandylandMagic_PiggyConstants : IHeadlinePiggyConstants<ICandylandMagicManager>
    {
        public string ClientPropertyFeatureName => "candyland_magic" ;
        public string FeatureLogPrefix => "clm";
        public string AnalyticsPrefix => "CandylandMagic";
        public string DownloadType => "CUSTOM_SCENES_CANDYLAND_MAGIC";
        public string TutorialShown => "candyland_magic_piggy_bank.tutorialShown";
        public string PiggyEnabled => "features.candyland_magic_piggy.enabled";
        public string PurchasePiggyType => "candy_land_magic_piggy_bank_break";
        public string PurchaseType => "candy_land_magic_chips";
        public string ClientEventType => "candyland_magic";
    }
    
    public class CandylandMagicPiggyFeature : FeatureBase
    {
        public const string ItemsResourcePath = "Features/CandylandMagic/CandylandMagicItem.zip";
        public override string Name => "CandylandMagic";

        public override string ResourceBundleName => "CandylandMagic";

        public override string PurchaseCurrency => "candy_land_magic_chips";

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // Reads the piggy flag, which is separate from features.candyland_magic.enabled, so
            // each flag can be on while the other is off; an absent property means off.
            return clientProperties.Get("features.candyland_magic_piggy.enabled", false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(ResourceBundleName);
        }

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            // Registers the piggy, inbox and info views against the manager interface, and the
            // constants are then bound to the same closed generic interface so the piggy types can
            // resolve them.
            builder.AddPiggyTypes<CandylandMagicPiggyView, CandylandMagicPiggyInboxView, CandylandMagicPiggyInfoView, ICandylandMagicManager>();
            builder.RegisterType<CandylandMagic_PiggyConstants>()
                .As<IHeadlinePiggyConstants<ICandylandMagicManager>>();
        }
        
        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);
            // Keyed by the piggy break purchase type rather than PurchaseCurrency, but it loads
            // from the same item archive as the main feature.
            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType("candy_land_magic_piggy_bank_break"),
                ItemsResourcePath);
        }

        public override Type InboxCountConfiguration => typeof(HeadlinePiggyInboxCountConfiguration<ICandylandMagicManager>);

        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration()
        {
            ItemViewConfiguration = typeof(HeadlinePiggyInboxItemViewConfiguration<CandylandMagicPiggyInboxView, ICandylandMagicManager>),
            ItemControllerConfiguration = typeof(HeadlinePiggyInboxPiggyItemControllerConfiguration<IHeadlinePiggyManager<ICandylandMagicManager>, CandylandMagicPiggyInboxView, CandylandMagicPiggyView, ICandylandMagicManager>),
        };
        
        /// <summary>
        /// After a purchase of the piggy break type, HeadlinePiggyPOPPOperation is the handler to
        /// run. The excluded purchase type list is empty and Priority is set to 10.
        /// </summary>
        public override AfterPurchaseHandlerConfig AfterPurchaseHandlerConfig { get; } = new AfterPurchaseHandlerConfig
        {
            HandlerOperation = typeof(HeadlinePiggyPOPPOperation<IHeadlinePiggyManager<ICandylandMagicManager>, CandylandMagicPiggyView, ICandylandMagicManager>),
            ExcludedPurchaseTypes = new List<string>(),
            FeatureExtraType = "candy_land_magic_piggy_bank_break",
            Priority = 10,
            ManagerType = typeof(ICandylandMagicManager)
        };
    }
}
