/*
 * Plugs the Candyland Magic feature into the host feature system by overriding FeatureBase
 * members. RegisterServices adds the feature's API service, manager, client events, view factory,
 * items creator and inbox gift controller to the Autofac container. The other overrides hand the
 * host the types and settings it needs: the init operation, inbox and in-app configurations,
 * payment handler, banner, and compensation and purchase update configs. The feature is gated
 * twice, since IsEnabled reads a client property flag and IsResourcesReady checks the downloadable
 * bundle. The game and lobby child registrations attach their panel controllers only when both
 * checks pass, and each child config is built on first read and then cached in a field.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.Inapps;
using Solrivex.FeaturePlugins.CandylandMagic.Inbox;
using Solrivex.FeaturePlugins.CandylandMagic.Initialization;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.FeaturePlugins.CandylandMagic.Slots;
using Solrivex.FeaturePlugins.CandylandMagic.UI;
using Solrivex.FeaturePlugins.CandylandMagic.UI.Maps;
using Solrivex.FeaturePlugins.CandylandMagic.ViewFactory;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Solrivex.Network.Api.CandyLandMagic;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic
{
    public class CandylandMagicFeature : FeatureBase
    {
        /// <summary>
        /// Scene archive that CandylandMagicViewFactory loads map items and gift boxes from;
        /// ItemsResourcePath instead backs the naming-convention loader for the purchase currency
        /// item type.
        /// </summary>
        public const string FeatureItemsResourcePath = "Features/CandylandMagic/CandylandMagicFeaturesItems.zip";
        public const string ItemsResourcePath = "Features/CandylandMagic/CandylandMagicItem.zip";
        public override string Name => "CandylandMagic";

        public override string ResourceBundleName => "CandylandMagic";

        public override string ResourcePatchClientProperty => "CandylandMagic.resourcePatchUrl";

        public override string PurchaseCurrency => "candy_land_magic_chips";

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            // InstancePerLifetimeScope yields one shared instance per Autofac scope, so
            // controllers resolved in the same scope get the same manager, client events, view
            // factory and items creator.
            builder.RegisterType<CandyLandMagicApiService>().InstancePerLifetimeScope();
            builder.RegisterType<CandylandMagicManager>().As<ICandylandMagicManager>().InstancePerLifetimeScope();
            builder.RegisterType<ClientEvents.CandylandMagicClientEvents>().As<ClientEvents.ICandylandMagicClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<CandylandMagicViewFactory>().As<ICandylandMagicViewFactory>().InstancePerLifetimeScope();
            builder.RegisterType<CandylandMagicItemsCreator>().As<ICandylandMagicItemsCreator>().InstancePerLifetimeScope();
            // No lifetime is given, so Autofac's default per-dependency lifetime applies and each
            // resolution creates a new controller.
            builder.RegisterType<CandylandMagicInboxGiftController>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // Defaults to false, so the feature stays off when the client property is absent.
            return clientProperties.Get("features.candyland_magic.enabled", false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(ResourceBundleName);
        }

        public override Type InitOperationType => typeof(InitCandylandMagicOperation);

        public override Type InboxCountConfiguration => typeof(CandylandMagicInboxCountConfiguration);

        /// <summary>
        /// A new RefreshTargetConfig is built on each read, pairing the feature name with
        /// InitCandylandMagicOperation and the Relogin target.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        private CompositeChildConfig _gameCompositeChildConfig = null;
        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // The config and its lambdas are created once per feature instance and reused. The
                // predicate captures this instance and rereads the flag and bundle state each time
                // it is invoked.
                if (_gameCompositeChildConfig == null)
                {
                    // The predicate requires both the enabled flag and a ready bundle. The slot
                    // panel's root view is taken from the view of the controller's GameController
                    // child.
                    _gameCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(
                            typeof(CandylandMagicSlotPanelController),
                            false,
                            (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                        RootViewFinder =
                            controller => controller.GetChild<GameController>().View
                    };
                }
                return _gameCompositeChildConfig;
            }
        }

        private CompositeChildConfig _lobbyCompositeChildConfig = null;
        public override CompositeChildConfig LobbyCompositeChildConfig
        {
            get
            {
                if (_lobbyCompositeChildConfig == null)
                {
                    // Unlike the game config, RootViewFinder is null and GetView returns the view
                    // of the CandylandMagicLobbyPanelController child itself.
                    _lobbyCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(
                            typeof(CandylandMagicLobbyPanelController),
                            false,
                            (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                        RootViewFinder = null,
                        GetView = controller => controller.GetChild<CandylandMagicLobbyPanelController>().View
                    };
                }

                return _lobbyCompositeChildConfig;
            }
        }

        public override Type PaymentSuccessHandler => typeof(CandylandMagicSuccessHandler);

        public override string ExcludedCompensationItemFromDefaultByName => "CANDYLAND_MAGIC_HEADLINE";

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);
            // Runs after the base loaders and maps the candy_land_magic_chips item type to scenes
            // named by convention inside ItemsResourcePath.
            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType(PurchaseCurrency),
                ItemsResourcePath);
        }
        
        public override List<Type> InAppActionConfigurations { get; } = new List<Type>() { 
            typeof(OpenCandylandMagicActionConfiguration),
        };
        
        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration()
        {
            ItemViewConfiguration = typeof(CandylandMagicInboxItemViewConfiguration),
            ItemControllerConfiguration = typeof(CandylandMagicInboxItemControllerConfiguration)
        };
        
        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } = new List<FeatureBannerConfiguration>()
        {
            new FeatureBannerConfiguration()
            {
                BannerType = "open_candyland_magic",
                OpenActionFlowDescription = "candyland_magic.popup"
            }
        };

        /// <summary>
        /// Compensation for the CandylandMagic currency type reruns InitCandylandMagicOperation,
        /// the same operation used for init and refresh.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
        {
            FeatureCurrencyType = CurrencyType.CandylandMagic.GetDescription(),
            UpdateOperation = typeof(InitCandylandMagicOperation)
        };

        /// <summary>
        /// Purchases with extra type candy_land_magic_chips, the same string as PurchaseCurrency,
        /// also rerun InitCandylandMagicOperation to reload the feature state.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig
        {
            FeatureExtraType = "candy_land_magic_chips",
            UpdateOperation = typeof(InitCandylandMagicOperation)
        };
    }
}
