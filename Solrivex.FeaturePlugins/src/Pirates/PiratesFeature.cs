/*
 * Plugs the Pirates feature into the client's feature system: it registers the feature's services
 * with Autofac, decides from a client property whether the feature is on and from the downloadable
 * resource manager whether its bundle is ready, and hands the system the types it needs for
 * start-up, payment, inbox, in-app actions and banners. The same InitPiratesOperation type is
 * given for start-up, refresh, compensation updates and purchase updates, so all of these paths
 * run the same init. The game and lobby panels are registered as children only when both the
 * enable flag and the bundle readiness check pass.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Pirates.ClientEvents;
using Solrivex.FeaturePlugins.Pirates.Inapps;
using Solrivex.FeaturePlugins.Pirates.Inbox;
using Solrivex.FeaturePlugins.Pirates.Initialization;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.FeaturePlugins.Pirates.Slots;
using Solrivex.FeaturePlugins.Pirates.UI;
using Solrivex.Machines;
using Solrivex.Network.Api.Pirates;

namespace Solrivex.FeaturePlugins.Pirates
{
    public class PiratesFeature : FeatureBase
    {
        public override string Name => PiratesConstants.FeatureName;

        public override string ResourceBundleName => PiratesConstants.DownloadableBundleName;

        public override void RegisterServices(ContainerBuilder builder)
        {
            // Manager, client events and API service get one instance per lifetime scope, so
            // controllers resolved in the same scope share their state and events; the types
            // registered below with no lifetime get Autofac's default of a new instance per
            // resolve.
            builder.RegisterType<PiratesManager>().As<IPiratesManager>().InstancePerLifetimeScope();
            builder.RegisterType<PiratesClientEvents>().As<IPiratesClientEvents>().InstancePerLifetimeScope();

            builder.RegisterType<PiratesApiService>().InstancePerLifetimeScope();

            builder.RegisterType<PiratesPurchaseSuccessHandler>();
            builder.RegisterType<OpenPiratesActionConfiguration>();

            builder.RegisterType<PiratesInboxGiftController>();
            builder.RegisterType<PiratesInboxItemViewConfiguration>();
            builder.RegisterType<PiratesInboxItemControllerConfiguration>();
            builder.RegisterType<PiratesInboxCountConfiguration>();
        }

        /// <summary>
        /// When the property is absent the default false is returned, so the feature stays off.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties)
        {
            return clientProperties.Get<bool>(PiratesConstants.ClientProperties.Enabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(ResourceBundleName);
        }

        public override Type InitOperationType => typeof(InitPiratesOperation);
        public override string PurchaseCurrency => PiratesConstants.PaymentOptionType;
        public override Type PaymentSuccessHandler => typeof(PiratesPurchaseSuccessHandler);
        public override Type InboxCountConfiguration => typeof(PiratesInboxCountConfiguration);

        /// <summary>
        /// Built anew on each read, unlike the cached composite configs below; it ties refresh of
        /// this feature to InitPiratesOperation with the Relogin setting.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(
            Name,
            InitOperationType,
            RefreshTargetConfig.Relogin);

        private CompositeChildConfig _gameCompositeChildConfig;

        /// <summary>
        /// Created on first read and stored in the field, so every later read returns the same
        /// object.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                if (_gameCompositeChildConfig == null)
                {
                    // The gate checks IsEnabled first, and because && short-circuits, bundle
                    // readiness is only checked when the feature is enabled. The panel's root view
                    // is the view of the GameController child.
                    _gameCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(
                             typeof(PiratesSlotPanelController),
                             false,
                             (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)
                        ),
                        RootViewFinder = controller => controller.GetChild<GameController>().View
                    };
                }
                return _gameCompositeChildConfig;
            }
        }

        private CompositeChildConfig _lobbyCompositeChildConfig;

        public override CompositeChildConfig LobbyCompositeChildConfig
        {
            get
            {
                if (_lobbyCompositeChildConfig == null)
                {
                    // Same gate as the game panel, but RootViewFinder is null; the view comes
                    // instead through GetView from the PiratesLobbyPanelController child.
                    _lobbyCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(
                             typeof(PiratesLobbyPanelController),
                             false,
                             (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)
                        ),
                        RootViewFinder = null,
                        GetView = controller => controller.GetChild<PiratesLobbyPanelController>().View
                    };
                }
                return _lobbyCompositeChildConfig;
            }
        }

        /// <summary>
        /// Zip of item scenes in the PiratesV2 folder, which RegisterDefaultLoaders binds to items
        /// of the pirates currency type.
        /// </summary>
        public const string ItemsResourcePath = "Features/PiratesV2/RedBeardTreasureItems.zip";

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Items whose type is PaymentOptionType are loaded through the naming-convention
            // loader from ItemsResourcePath.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType(PiratesConstants.PaymentOptionType), ItemsResourcePath);
        }

        /// <summary>
        /// Auto-property initializers run once per PiratesFeature instance, so this and the
        /// configuration objects below are built once and the same object is returned on every
        /// read.
        /// </summary>
        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration
        {
            ItemViewConfiguration = typeof(PiratesInboxItemViewConfiguration),
            ItemControllerConfiguration = typeof(PiratesInboxItemControllerConfiguration)
        };

        public override List<Type> InAppActionConfigurations { get; } = new List<Type>
        {
            typeof(OpenPiratesActionConfiguration)
        };
        /// <summary>
        /// A banner whose type is open_pirates opens the pirates.popup flow.
        /// </summary>
        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } = new List<FeatureBannerConfiguration>
        {
            new FeatureBannerConfiguration
            {
                BannerType = PiratesConstants.InAppActions.OpenInapp,
                OpenActionFlowDescription = PiratesConstants.Actions.HeadlineMap
            }
        };

        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
        {
            FeatureCurrencyType = PiratesConstants.PaymentOptionType,
            UpdateOperation = typeof(InitPiratesOperation)
        };
        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig
        {
            FeatureExtraType = PiratesConstants.PaymentOptionType,
            UpdateOperation = typeof(InitPiratesOperation)
        };
    }
}
