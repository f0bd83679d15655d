/*
 * Registers the RubyRush feature with the feature system. It binds the feature's services in the
 * DI container and decides when the feature is active: enabled in client properties and its bundle
 * downloaded. It maps item and scene types to scene loaders inside one resource zip. It also names
 * the operations, plugins and handlers the host uses for init, refresh, purchases, compensations,
 * banners, in-app actions and inbox items. InitRubyRushOperation is the single update path shared
 * by init, refresh, purchase and compensation updates.
 */
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.RubyRush.ClientEvents;
using Solrivex.FeaturePlugins.RubyRush.Slots;
using Solrivex.Features;
using Solrivex.FeaturePlugins.RubyRush.Services;
using Solrivex.FeaturePlugins.RubyRush.Initialization;
using Solrivex.FeaturePlugins.RubyRush.UI;
using Solrivex.Features.Common.Services;
using Solrivex.Machines;
using Solrivex.Network.Api.RubyRush;
using Solrivex.Shared.Utils;
using Solrivex.FeaturePlugins.RubyRush.Inbox;
using Solrivex.FeaturePlugins.RubyRush.InApps;

namespace Solrivex.FeaturePlugins.RubyRush
{
    public class RubyRushFeature : FeatureBase
    {
        /// <summary>
        /// Zip that every default loader below reads its scenes from.
        /// </summary>
        public const string ItemsResourcePath = "Features/RubyRush/RubyRushItems.zip";

        #region IFeatureConfiguration implementation
        public override string Name => RubyRushConstants.FeatureName;
        public override string ResourceBundleName => RubyRushConstants.DownloadableBundleName;
        public override string ResourcePatchClientProperty => RubyRushConstants.ClientProperties.PatchResourceUrl;

        public override void RegisterServices(ContainerBuilder builder)
        {
            // The base registrations run first, and the feature's services are added afterwards.
            base.RegisterServices(builder);

            // Each service is InstancePerLifetimeScope, so every consumer resolved in one Autofac
            // lifetime scope shares one instance.
            builder.RegisterType<RubyRushManager>()
                .As<IRubyRushManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<RubyRushClientEvents>()
                .As<IRubyRushClientEvents>()
                .InstancePerLifetimeScope();

            // Registered only as its concrete class, so consumers must depend on
            // RubyRushApiService itself rather than an interface.
            builder.RegisterType<RubyRushApiService>()
                .InstancePerLifetimeScope();

            builder.RegisterType<RubyRushMissionConverter>()
                .As<IRubyRushMissionConverter>()
                .InstancePerLifetimeScope();

            builder.RegisterType<RubyRushResourceLoader>()
                .As<IRubyRushResourceLoader>()
                .InstancePerLifetimeScope();
        }

        public override bool IsEnabled(IClientProperties clientProperties) =>
            clientProperties.Get(RubyRushConstants.ClientProperties.Enabled, false);

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(RubyRushConstants.DownloadableBundleName);
        }

        public override string PurchaseCurrency => RubyRushConstants.PurchaseType;

        public override System.Type InitOperationType => typeof(InitRubyRushOperation);

        public override System.Type ScrollPluginType => typeof(RubyRushPlugin);

        public override System.Type MultiFeatureBannerChildPluginType => typeof(RubyRushPlugin);

        public override System.Type PaymentSuccessHandler => typeof(RubyRushSuccessHandler);

        /// <summary>
        /// A new config is built on each read. It points at InitRubyRushOperation with all refresh
        /// hints.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig =>
            new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.AllHints);

        /// <summary>
        /// Backing field for the lazily built child config, created on the first read and then
        /// reused for the life of this feature object.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;
        public override CompositeChildConfig GameCompositeChildConfig =>
            _gameCompositeChildConfig ?? (_gameCompositeChildConfig = new CompositeChildConfig
            {
                Registration = new CompositeChildRegistration(
                    typeof(RubyRushPanelController),
                    enableCheckFunc: (clientProperties, downloadadbleManager) => IsEnabled(clientProperties)
                                                                           && IsResourcesReady(downloadadbleManager)),

                RootViewFinder = controller => controller.GetChild<GameController>().View
            });

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Naming-convention loaders are keyed either by item type alone or by a scene type
            // plus an item type, and all of them resolve against ItemsResourcePath.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType("ruby_rush_golden_pass"), ItemsResourcePath);
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType("ruby_rush_rubies"), ItemsResourcePath);
            config.ConfigureNamingConventionLoader(SceneLoaderKey.BySceneAndItemTypes("battle_pass",
                "contest_booster"), ItemsResourcePath);
            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.BySceneAndItemTypes("battle_pass", "choose_free_spin"),
                ItemsResourcePath);
            // The coins entry builds the scene name itself from the first label of
            // CurrencyType.Coins followed by "_battle_pass.scene", so Coins must have at least one
            // label.
            config.ConfigureSceneNameGeneratorLoader(SceneLoaderKey.BySceneAndItemTypes("battle_pass",
                    CurrencyType.Coins.GetDescription()),
                ItemsResourcePath,
                (sceneType, itemType) => $"{CurrencyType.Coins.GetLabels()[0]}_battle_pass.scene");
            config.ConfigureNamingConventionLoader(SceneLoaderKey.BySceneAndItemTypes("battle_pass", "free_spins"),
                ItemsResourcePath);
            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.BySceneAndItemTypes("battle_pass", "machine_free_spins"),
                ItemsResourcePath);
            config.ConfigureNamingConventionLoader(SceneLoaderKey.BySceneAndItemTypes("battle_pass", "g_reels"),
                ItemsResourcePath);
        }
        #endregion

        public override string ServerName => RubyRushConstants.ServerName;

        public override string ExcludedCompensationItemFromDefaultByName => RubyRushConstants.BonusTypeName;

        /// <summary>
        /// Property initializers run once per feature instance, so these lists and configs are
        /// shared across reads.
        /// </summary>
        public override List<System.Type> InAppActionConfigurations { get; } =
            new List<System.Type>()
            {
                typeof(OpenRubyRushActionConfiguration)
            };

        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } =
            new List<FeatureBannerConfiguration>
            {
                new FeatureBannerConfiguration
                {
                    // Ties the in-app banner type to the HeadlineMap flow action that the banner
                    // opens.
                    BannerType = RubyRushConstants.InAppActions.OpenInapp,
                    OpenActionFlowDescription = RubyRushConstants.Actions.HeadlineMap
                }
            };

        /// <summary>
        /// Changes to the RubyRush rubies currency from compensations are applied by running
        /// InitRubyRushOperation again.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
        {
            FeatureCurrencyType = CurrencyType.RubyRushRubies.GetDescription(),
            UpdateOperation = typeof(InitRubyRushOperation)
        };

        /// <summary>
        /// Purchases with the rubies extra type also trigger InitRubyRushOperation.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig
        {
            FeatureExtraType = RubyRushConstants.PurchaseType,
            UpdateOperation = typeof(InitRubyRushOperation)
        };

        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration
        {
            ItemViewConfiguration = typeof(RubyRushInboxItemViewConfiguration),
            ItemControllerConfiguration = typeof(RubyRushInboxItemControllerConfiguration)
        };
    }
}
