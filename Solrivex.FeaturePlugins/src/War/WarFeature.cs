/*
 * Connects the war feature to the host feature system. It registers the feature's services in an
 * Autofac container and turns the feature on only when a client property is true and its
 * downloadable bundle is ready. Most members hand the host a name, a constant or a Type rather
 * than doing the work here. InitWarOperation is reused as the init, refresh, compensation-update
 * and purchase-update operation, so each of those paths reruns the same initialization.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps;
using Solrivex.FeaturePlugins.War.ClientEvents;
using Solrivex.FeaturePlugins.War.Inapps;
using Solrivex.FeaturePlugins.War.Inbox;
using Solrivex.FeaturePlugins.War.Initialization;
using Solrivex.FeaturePlugins.War.Services;
using Solrivex.FeaturePlugins.War.Slots;
using Solrivex.FeaturePlugins.War.UI;
using Solrivex.Machines;
using Solrivex.Network.Api.War;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War
{
    public class WarFeature : FeatureBase
{
        /// <summary>
        /// Scene loader path for items whose type is the war payment option, registered in
        /// RegisterDefaultLoaders.
        /// </summary>
        public const string ItemsResourcePath = "Features/War/WarItems.zip";

        public override string Name => WarConstants.FeatureName;
        public override string ResourceBundleName => WarConstants.DownloadableBundleName;

        public override void RegisterServices(ContainerBuilder builder)
        {
            // The manager, client events and API service are registered per lifetime scope, so
            // resolvers within one scope share a single instance; the API service is registered
            // only as its own concrete type.
            builder.RegisterType<WarManager>().As<IWarManager>().InstancePerLifetimeScope();
            builder.RegisterType<WarClientEvents>().As<IWarClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<WarApiService>().InstancePerLifetimeScope();
            // With no lifetime given, Autofac uses its default of a new instance on each resolve
            // for these handler and configuration types; several of them are the types named by
            // the properties below.
            builder.RegisterType<WarPurchaseSuccessHandler>();
            builder.RegisterType<OpenWarActionConfiguration>();
            builder.RegisterType<WarInboxRewardViewConfiguration>();
            builder.RegisterType<WarInboxCountConfiguration>();
            builder.RegisterType<WarInboxRewardUrlGetter>();
            

        }

        /// <summary>
        /// The feature stays off unless the client property is present and true.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties)
        {
            return clientProperties.Get(WarConstants.ClientProperties.Enabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            // Readiness is checked against the same bundle name that ResourceBundleName returns,
            // so the two cannot drift apart.
            return downloadableResourceManager.IsBundleReady(WarConstants.DownloadableBundleName);
        }

        /// <summary>
        /// The payment option type doubles as the purchase currency, the scene-loader item type,
        /// and the match key for compensation and purchase updates.
        /// </summary>
        public override string PurchaseCurrency => WarConstants.PaymentOptionType;
        public override Type InitOperationType => typeof(InitWarOperation);

        /// <summary>
        /// One plugin type serves both the scroll slot and the multi-feature banner child.
        /// </summary>
        public override Type ScrollPluginType => typeof(WarPlugin);
        public override Type MultiFeatureBannerChildPluginType => typeof(WarPlugin);
        public override Type PaymentSuccessHandler => typeof(WarPurchaseSuccessHandler);

        /// <summary>
        /// Being expression-bodied, this builds a new config on every read, tied to the feature
        /// name and the init operation for all refresh hints.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig =>
            new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.AllHints);

        private CompositeChildConfig _gameCompositeChildConfig = null;
        /// <summary>
        /// Built once on first access and cached; the panel child is only enabled when the feature
        /// is on and its bundle is ready.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig =>
            _gameCompositeChildConfig ?? (_gameCompositeChildConfig = new CompositeChildConfig
            {
                Registration = new CompositeChildRegistration(
                    typeof(WarSlotPanelController),
                    enableCheckFunc: (clientProperties, downloadadbleManager) =>
                        IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                RootViewFinder = (controller => controller.GetChild<GameController>().View)
            });

        /// <summary>
        /// Same type registered in RegisterServices, so the container can construct it.
        /// </summary>
        public override Type InboxCountConfiguration => typeof(WarInboxCountConfiguration);


        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Scene loads for items of the war payment type are resolved by naming convention
            // inside ItemsResourcePath.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType(WarConstants.PaymentOptionType), ItemsResourcePath);
        }

        public override string ServerName => WarConstants.ServerName;
        public override string ForceInitActionName => WarConstants.Actions.ForceInit;
        /// <summary>
        /// Initialized once per WarFeature instance; the single entry was registered with the
        /// container above.
        /// </summary>
        public override List<Type> InAppActionConfigurations { get; } = new List<Type> { typeof(OpenWarActionConfiguration) };
        /// <summary>
        /// Compensations and purchases in the war currency both rerun InitWarOperation to refresh
        /// feature state.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
        {
            FeatureCurrencyType = WarConstants.PaymentOptionType,
            UpdateOperation = typeof(InitWarOperation)
        };
        /// <summary>
        /// Purchases are matched on the feature extra type, while compensations above match on the
        /// currency type; both use the same constant.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig
        {
            FeatureExtraType = WarConstants.PaymentOptionType,
            UpdateOperation = typeof(InitWarOperation)
        };
        /// <summary>
        /// Clicking a war inbox reward runs WarPopupOperation, and the item view comes from the
        /// configuration type registered earlier.
        /// </summary>
        public override InboxRewardConfiguration InboxRewardConfiguration { get; } = new InboxRewardConfiguration
        {
            ItemViewConfiguration = typeof(WarInboxRewardViewConfiguration),
            FeatureType = typeof(WarFeature),
            ClickOperationType = typeof(WarPopupOperation)
        };
    }
}
