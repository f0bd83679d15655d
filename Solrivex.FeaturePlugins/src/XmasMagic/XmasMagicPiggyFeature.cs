/*
 * Registers the piggy-bank part of the Christmas feature as a feature of its own, with a separate
 * enable flag. It shares the XmasMagic name, bundle, purchase currency and item archive with the
 * main feature. It adds the piggy manager, resource loader and client-event services, an inbox
 * configuration, a scene loader for xmas_magic_piggy_bank_break items and an after-purchase
 * handler configuration.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.XmasMagic.Piggy;
using Solrivex.FeaturePlugins.XmasMagic.Piggy.Inbox;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Solrivex.Features.Compensations;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.XmasMagic
{
    public class XmasMagicPiggyFeature : FeatureBase
    {
        /// <summary>
        /// Aliases the main feature's constant, so both features load item scenes from the same
        /// archive.
        /// </summary>
        public const string ItemsResourcePath = Solrivex.FeaturePlugins.XmasMagic.XmasMagicFeature.ItemsResourcePath;

        public override string Name => "XmasMagic";
        public override string ResourceBundleName => "XmasMagic";
        public override string PurchaseCurrency => "xmas_magic_chips";

        /// <summary>
        /// Reads its own property with a false default, so this feature can be off while
        /// XmasMagicFeature is on.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties) =>
            clientProperties.Get("features.xmas_magic_piggy.enabled", false);

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(ResourceBundleName);
        }

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            builder.RegisterType<XmasMagicPiggyManager>()
                .As<IXmasMagicPiggyManager>()
                .InstancePerLifetimeScope();

            // No scope is given, so Autofac creates a new controller on each resolve.
            builder.RegisterType<XmasMagicPiggyInboxController>();

            builder.RegisterType<XmasMagicPiggyResourceLoader>()
                .As<IXmasMagicPiggyResourceLoader>()
                .InstancePerLifetimeScope();

            builder
                .RegisterType<XmasMagicPiggyClientEvents>()
                .As<IXmasMagicPiggyClientEvents>()
                .InstancePerLifetimeScope();
        }

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);
            // Items of type xmas_magic_piggy_bank_break load their scenes by naming convention
            // from the shared items archive.
            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType("xmas_magic_piggy_bank_break"),
                ItemsResourcePath);
        }

        public override Type InboxCountConfiguration => typeof(XmasMagicPiggyInboxCountConfiguration);

        public override InboxItemConfiguration InboxItemConfiguration { get; } =
            new InboxItemConfiguration()
            {
                ItemViewConfiguration = typeof(XmasMagicPiggyInboxItemViewConfiguration),
                ItemControllerConfiguration = typeof(XmasMagicPiggyInboxItemControllerConfiguration)
            };

        /// <summary>
        /// Pairs the extra type xmas_magic_piggy_bank_break with XmasMagicPiggyPOPPOperation at
        /// priority 10. ExcludedPurchaseTypes is an empty list, and ManagerType names
        /// IXmasMagicManager rather than IXmasMagicPiggyManager.
        /// </summary>
        public override AfterPurchaseHandlerConfig AfterPurchaseHandlerConfig { get; } =
            new AfterPurchaseHandlerConfig()
            {
                ExcludedPurchaseTypes = new List<string>(),
                FeatureExtraType = "xmas_magic_piggy_bank_break",
                HandlerOperation = typeof(XmasMagicPiggyPOPPOperation),
                Priority = 10,
                ManagerType = typeof(IXmasMagicManager)
            };
    }
}
