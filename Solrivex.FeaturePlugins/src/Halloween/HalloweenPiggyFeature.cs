/*
 * Registers the piggy-bank part of the Halloween event as a second feature that reuses the
 * Halloween name, bundle and purchase currency. It adds a piggy manager, resource loader and
 * client events, each shared within a lifetime scope, plus an inbox controller created per
 * resolve. Piggy-bank-break purchases load their item scenes from the same archive as
 * HalloweenFeature. After purchase they are handed to HalloweenPiggyPOPPOperation at the
 * configured priority.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using Solrivex.FeaturePlugins.Halloween.Piggy;
using Solrivex.FeaturePlugins.Halloween.Piggy.Inbox;
using Solrivex.FeaturePlugins.Halloween.Services;

namespace Solrivex.FeaturePlugins.Halloween
{
    public class HalloweenPiggyFeature : FeatureBase
    {
        public const string ItemsResourcePath = "Features/Halloween/HalloweenHlItems.zip";

        public override string Name => HalloweenConstants.FeatureName;
        public override string ResourceBundleName => HalloweenConstants.DownloadableBundleName;
        public override string PurchaseCurrency => HalloweenConstants.PurchaseType;

        /// <summary>
        /// Reads the same enabled key, with the same false default, as HalloweenFeature, so both
        /// features switch on and off together.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties) => 
            clientProperties.Get(HalloweenConstants.ClientProperties.Enabled, false);

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager) => 
            downloadableResourceManager.IsBundleReady(ResourceBundleName);

        /// <summary>
        /// Base registrations come first. The piggy inbox controller has no lifetime modifier, so
        /// each resolve gives a new instance.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            builder.RegisterType<HalloweenPiggyManager>().As<IHalloweenPiggyManager>().InstancePerLifetimeScope();
            builder.RegisterType<HalloweenPiggyInboxController>();
            builder.RegisterType<HalloweenPiggyResourceLoader>().As<IHalloweenPiggyResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<HalloweenPiggyClientEvents>().As<IHalloweenPiggyClientEvents>().InstancePerLifetimeScope();
        }

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);

            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType(HalloweenConstants.PurchasePiggyType), ItemsResourcePath);
        }

        public override Type InboxCountConfiguration => typeof(HalloweenPiggyInboxCountConfiguration);

        /// <summary>
        /// The get-only initializer builds this configuration once per feature instance, unlike
        /// HalloweenFeature's version, which builds one per read.
        /// </summary>
        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration
        {
            ItemViewConfiguration = typeof(HalloweenPiggyInboxItemViewConfiguration),
            ItemControllerConfiguration = typeof(HalloweenPiggyInboxItemControllerConfiguration),
        };

        /// <summary>
        /// The handler runs for purchases with the PurchasePiggyType extra type, with no excluded
        /// purchase types and a priority of 10 taken from the constant.
        /// </summary>
        public override AfterPurchaseHandlerConfig AfterPurchaseHandlerConfig { get; } = new AfterPurchaseHandlerConfig
        {
            ExcludedPurchaseTypes = new List<string>(),
            FeatureExtraType = HalloweenConstants.PurchasePiggyType,
            HandlerOperation = typeof(HalloweenPiggyPOPPOperation),
            Priority = HalloweenConstants.ClientProperties.AfterPurchaseHandlerPriority,
            ManagerType = typeof(IHalloweenManager),
        };
    }
}
