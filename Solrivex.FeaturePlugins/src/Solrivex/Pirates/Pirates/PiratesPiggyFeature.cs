/*
 * Registers the Pirates piggy bank as a feature built on the generic HeadlinePiggy types, closed
 * over IPiratesManager and the Pirates view types. A private Pirates_PiggyConstants instance
 * supplies the purchase type, enablement key and piggy purchase type. The same class is also
 * registered in the container as IHeadlinePiggyConstants<IPiratesManager> for the generic piggy
 * code. The feature turns on from a client property and is ready when the PiratesV2 bundle is
 * ready. Inbox count, inbox items and after-purchase handling are declared as generic
 * configuration types closed over the same views and manager.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.HeadlinePiggy.Inbox;
using Solrivex.FeaturePlugins.Pirates.PiggyView;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Common.DownloadableResources;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Network.Api;

namespace Solrivex.Pirates.Pirates
{
    public class PiratesPiggyFeature : FeatureBase
    {
        public const string ItemsResourcePath = "Features/PiratesV2/RedBeardTreasureItems.zip";

        /// <summary>
        /// This instance is separate from the one the container builds from the registration below;
        /// both return the same fixed values.
        /// </summary>
        private readonly Pirates_PiggyConstants _headlineConstants = new Pirates_PiggyConstants();

        public override string Name => "Pirates";

        public override string ResourceBundleName => "PiratesV2";

        public override string PurchaseCurrency => _headlineConstants.PurchaseType;

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            return clientProperties.Get(_headlineConstants.PiggyEnabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            // Reads ResourceBundleName, so readiness always follows that override.
            return downloadableResourceManager.IsBundleReady(ResourceBundleName);
        }

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            // Adds the generic piggy services for the Pirates piggy, inbox and info views, keyed
            // to IPiratesManager.
            builder.AddPiggyTypes<Pirates_PiggyView, Pirates_PiggyInboxView, Pirates_PiggyInfoView, IPiratesManager>();

            builder.RegisterType<Pirates_PiggyConstants>()
                .As<IHeadlinePiggyConstants<IPiratesManager>>();
        }

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);
            // The piggy purchase item type loads its scenes from the RedBeardTreasureItems
            // archive.
            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType(_headlineConstants.PurchasePiggyType),
                ItemsResourcePath);
        }

        public override Type InboxCountConfiguration
            => typeof(HeadlinePiggyInboxCountConfiguration<IPiratesManager>);

        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration
        {
            ItemViewConfiguration =
                typeof(HeadlinePiggyInboxItemViewConfiguration<Pirates_PiggyInboxView, IPiratesManager>),
            ItemControllerConfiguration =
                typeof(HeadlinePiggyInboxPiggyItemControllerConfiguration<IHeadlinePiggyManager<IPiratesManager>,
                        Pirates_PiggyInboxView, Pirates_PiggyView, IPiratesManager>)
        };

        public override AfterPurchaseHandlerConfig AfterPurchaseHandlerConfig { get; } =
            new AfterPurchaseHandlerConfig
            {
                ExcludedPurchaseTypes = new List<string>(),
                FeatureExtraType = "pirates_piggy_bank_break",
                HandlerOperation =
                    typeof(
                        HeadlinePiggyPOPPOperation<IHeadlinePiggyManager<IPiratesManager>, Pirates_PiggyView,
                            IPiratesManager>),
                Priority = 10,
                ManagerType = typeof(IPiratesManager)
            };
    }
}
