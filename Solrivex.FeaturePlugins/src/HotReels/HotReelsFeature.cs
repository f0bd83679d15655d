/*
 * Connects the HotReels feature to the feature system. It registers its services in the Autofac
 * container and reports whether the feature is enabled and whether its resource bundle is ready.
 * It also tells the host which types to use for the init operation, the in-app action, the inbox
 * views and the panel controller. The scene loaders set up here let the collect-prize popup build
 * collectible item views from HotReelsPopups.zip by currency type. The game panel child runs its
 * check only through IsEnabled and IsResourcesReady, and it attaches to the GameController's view.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.HotReels.ClientEvents;
using Solrivex.FeaturePlugins.HotReels.Inapps;
using Solrivex.FeaturePlugins.HotReels.Inbox;
using Solrivex.FeaturePlugins.HotReels.Initialization;
using Solrivex.FeaturePlugins.HotReels.Services;
using Solrivex.FeaturePlugins.HotReels.Slots;
using Solrivex.FeaturePlugins.HotReels.UI;
using Solrivex.Machines;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.HotReels
{
    public class HotReelsFeature : FeatureBase
    {
        /// <summary>
        /// All three collectible scene loaders registered in RegisterDefaultLoaders read their
        /// scenes from this archive.
        /// </summary>
        private const string CompensationResourcePath = "Features/HotReels/HotReelsPopups.zip";

        private CompositeChildConfig _gameCompositeChildConfig;

        public override string Name => HotReelsConstants.FeatureName;

        public override string ResourceBundleName => HotReelsConstants.DownloadableBundleName;

        public override Type ScrollPluginType => typeof(HotReelsPlugin);

        public override Type MultiFeatureBannerChildPluginType => typeof(HotReelsPlugin);

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            // The manager and client events are registered one instance per lifetime scope, so
            // operations resolved in the same scope share the manager's state. The inbox types
            // that follow are built new for each resolve.
            builder.RegisterType<HotReelsManager>().As<IHotReelsManager>().InstancePerLifetimeScope();
            builder.RegisterType<HotReelsClientEvents>().As<IHotReelsClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<HotReelsResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<HotReelsInboxRewardViewConfiguration>().AsSelf();
            builder.RegisterType<HotReelsInboxCountConfiguration>().AsSelf();
            builder.RegisterType<HotReelsInboxRewardUrlGetter>().AsSelf();
        }

        public override bool IsEnabled(IClientProperties clientProperties) =>
            clientProperties.Get<bool>(HotReelsConstants.ClientProperties.Enabled);

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager) =>
            downloadableResourceManager.IsBundleReady(HotReelsConstants.DownloadableBundleName);

        public override Type InitOperationType => typeof(InitHotReelsOperation);

        /// <summary>
        /// This builds a new list on every read.
        /// </summary>
        public override List<Type> InAppActionConfigurations => new List<Type>
        {
            typeof(OpenHotReelsActionConfiguration)
        };

        /// <summary>
        /// Clicking a HotReels inbox reward runs HotReelsInfoOperation. The configuration is
        /// created once for each feature object.
        /// </summary>
        public override InboxRewardConfiguration InboxRewardConfiguration { get; } = new InboxRewardConfiguration
        {
            ItemViewConfiguration = typeof(HotReelsInboxRewardViewConfiguration),
            FeatureType = typeof(HotReelsFeature),
            ClickOperationType = typeof(HotReelsInfoOperation)
        };

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            config.RegisterSceneTypeSuffix(HotReelsConstants.SceneTypes.CollectibleItem, "hot_reels");
            // Fallback loader for any item type under the collectible scene type: the scene name
            // is the item type plus ".scene", so item type "abc" loads "abc.scene". The two
            // loaders below key on a specific item type as well.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneType(HotReelsConstants.SceneTypes.CollectibleItem),
                CompensationResourcePath,
                (sceneType, itemType) => itemType + ".scene");
            // Experience booster items are matched by the currency description but load the scene named by the
            // first currency label.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes(HotReelsConstants.SceneTypes.CollectibleItem,
                    CurrencyType.XpBooster.GetDescription()),
                CompensationResourcePath,
                (sceneType, itemType) => CurrencyType.XpBooster.GetLabels()[0] + ".scene");
            // Choose-free-spin is the reverse of the experience booster: matched by the first label and loaded by the
            // description.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes(HotReelsConstants.SceneTypes.CollectibleItem,
                    CurrencyType.ChooseFreeSpins.GetLabels()[0]),
                CompensationResourcePath,
                (sceneType, itemType) => CurrencyType.ChooseFreeSpins.GetDescription() + ".scene");
        }

        /// <summary>
        /// A refresh reruns InitHotReelsOperation under the feature name, using the Relogin refresh
        /// target.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig =>
            new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        /// <summary>
        /// The config is built lazily on first read and cached in _gameCompositeChildConfig, so
        /// later reads return the same instance. The enable check runs IsEnabled and
        /// IsResourcesReady each time it is evaluated, so the panel needs both to pass.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig =>
            _gameCompositeChildConfig ?? (_gameCompositeChildConfig = new CompositeChildConfig
            {
                Registration = new CompositeChildRegistration(
                    typeof(HotReelsPanelController),
                    useParentView: false,
                    enableCheckFunc: (clientProperties, downloadadbleManager) =>
                        IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),

                RootViewFinder = controller => controller.GetChild<GameController>().View
            });

        public override Type InboxCountConfiguration => typeof(HotReelsInboxCountConfiguration);

        public override string ServerName => HotReelsConstants.ServerName;

        public override string ForceInitActionName => HotReelsConstants.Actions.ForceInit;
    }
}
