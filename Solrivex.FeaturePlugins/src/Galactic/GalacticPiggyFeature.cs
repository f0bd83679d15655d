/*
 * Adds a piggy bank to the Galactic feature. It uses the same name and resource bundle as
 * GalacticFeature, but a separate enable property. All of its keys come from
 * Galactic_PiggyConstants. It reuses the generic HeadlinePiggy types, filled in with the Galactic
 * piggy views and IGalacticManager. It also registers an after-purchase handler for the
 * piggy-break purchase.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Galactic.PiggyView;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.HeadlinePiggy.Inbox;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;

namespace Solrivex.FeaturePlugins.Galactic
{
    public class GalacticPiggyFeature : FeatureBase
    {
        public const string ItemsResourcePath = "Features/GalacticAdventureHl/GalacticAdventureItems.zip";

        /// <summary>
        /// A local instance used only to read strings. The container gets its own registration of
        /// the same type in RegisterServices.
        /// </summary>
        private readonly Galactic_PiggyConstants _headlineConstants = new Galactic_PiggyConstants();

        public override string Name => "Galactic";

        public override string ResourceBundleName => "Galactic";

        public override string PurchaseCurrency => _headlineConstants.PurchaseType;

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // Reads "features.galactic_piggy.enabled" and is false when that property is missing.
            return clientProperties.Get(_headlineConstants.PiggyEnabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(ResourceBundleName);
        }

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            // Registers the shared piggy types for the three Galactic views and the manager
            // interface.
            builder.AddPiggyTypes<Galactic_PiggyView, Galactic_PiggyInboxView, Galactic_PiggyInfoView, IGalacticManager>();
            builder.RegisterType<Galactic_PiggyConstants>().As<IHeadlinePiggyConstants<IGalacticManager>>();
        }


        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);

            // Scenes for the piggy-break item type load from the same archive as GalacticFeature.
            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType(_headlineConstants.PurchasePiggyType), ItemsResourcePath);
        }


        public override Type InboxCountConfiguration => typeof(HeadlinePiggyInboxCountConfiguration<IGalacticManager>);

        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration {
            ItemViewConfiguration = typeof(HeadlinePiggyInboxItemViewConfiguration<Galactic_PiggyInboxView, IGalacticManager>),
            ItemControllerConfiguration = typeof(HeadlinePiggyInboxPiggyItemControllerConfiguration<IHeadlinePiggyManager<IGalacticManager>, Galactic_PiggyInboxView, Galactic_PiggyView, IGalacticManager>),
        };

        /// <summary>
        /// Runs the generic piggy operation after a purchase with this extra type, which matches
        /// PurchasePiggyType. The exclusion list is empty, so no purchase type is filtered out.
        /// </summary>
        public override AfterPurchaseHandlerConfig AfterPurchaseHandlerConfig { get; } = new AfterPurchaseHandlerConfig {
            ExcludedPurchaseTypes = new List<string>(),
            FeatureExtraType = "galactic_adventure_piggy_bank_break",
            HandlerOperation = typeof(HeadlinePiggyPOPPOperation<IHeadlinePiggyManager<IGalacticManager>, Galactic_PiggyView, IGalacticManager>),
            Priority = 10,
            ManagerType = typeof(IGalacticManager)
        };
    }
}
