/*
 * Plugs the Cash In Vegas piggy bank into the feature system by pairing the shared headline piggy
 * machinery with this feature's views, manager interface and constants. The feature counts as
 * enabled only from the piggy client property, and as ready once the "CashInVegas" bundle reports
 * ready. RegisterServices and RegisterDefaultLoaders each call the base first, then add the piggy
 * views, the constants binding and a scene loader keyed by the piggy item type. The inbox and
 * after-purchase settings point the generic piggy types at the same views and manager.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.CashInVegas.PiggyView;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.HeadlinePiggy.Inbox;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.CashInVegas
{
    public class CashInVegasPiggyFeature : FeatureBase
    {
        /// <summary>
        /// Local instance used only to read constant values; the container builds its own
        /// CIV_PiggyConstants from the registration in RegisterServices.
        /// </summary>
        private readonly CIV_PiggyConstants _headlineConstants = new CIV_PiggyConstants();

        public override string Name => CashInVegasConstants.FeatureName;

        public override string ResourceBundleName => CashInVegasConstants.DownloadableBundleName;

        public override string PurchaseCurrency => _headlineConstants.PurchaseType;

        public const string ItemsResourcePath = "Features/CashInVegas/CIVItems.zip";

        /// <summary>
        /// Reads "features.cash_in_vegas_piggy.enabled" with false as the fallback, so the main
        /// feature switch plays no part here.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties) =>
            clientProperties.Get(_headlineConstants.PiggyEnabled, false);

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager) =>
            downloadableResourceManager.IsBundleReady(CashInVegasConstants.DownloadableBundleName);

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            builder.AddPiggyTypes<CIV_PiggyView, CIV_PiggyInboxView, CIV_PiggyInfoView, ICashInVegasManager>();

            builder.RegisterType<CIV_PiggyConstants>().As<IHeadlinePiggyConstants<ICashInVegasManager>>();
        }

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);

            // Items of type "cash_in_vegas_chips_piggy_bank_break" get their default scene from
            // the CIVItems.zip resource by naming convention.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType(_headlineConstants.PurchasePiggyType),ItemsResourcePath);
        }

        public override Type InboxCountConfiguration => typeof (HeadlinePiggyInboxCountConfiguration<ICashInVegasManager>);

        public override InboxItemConfiguration InboxItemConfiguration { get; } =
            new InboxItemConfiguration() {
                ItemViewConfiguration = typeof (HeadlinePiggyInboxItemViewConfiguration<CIV_PiggyInboxView, ICashInVegasManager>),
                ItemControllerConfiguration = typeof (HeadlinePiggyInboxPiggyItemControllerConfiguration<IHeadlinePiggyManager<ICashInVegasManager>, CIV_PiggyInboxView, CIV_PiggyView, ICashInVegasManager>)
        };

        public override AfterPurchaseHandlerConfig AfterPurchaseHandlerConfig { get; } =
            new AfterPurchaseHandlerConfig() {
                ExcludedPurchaseTypes = new List<string>(),
                FeatureExtraType = CashInVegasConstants.PurchasePiggyType,
                HandlerOperation = typeof (HeadlinePiggyPOPPOperation<IHeadlinePiggyManager<ICashInVegasManager>, CIV_PiggyView, ICashInVegasManager>),
                Priority = CashInVegasConstants.AfterPurchaseHandlerPriority,
                ManagerType = typeof(ICashInVegasManager)
            };
    }
}
