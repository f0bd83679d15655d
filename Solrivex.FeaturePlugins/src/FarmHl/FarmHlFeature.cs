/*
 * Describes the FarmHl feature to the feature system: its name, resource bundle, purchase currency
 * and init operation, plus the services it adds to the container. It also supplies configuration
 * objects that tie compensations, purchases, inbox items, in-app actions, banners and the lobby
 * and game panels to feature types. Enablement is read from a client property and readiness from
 * the downloadable bundle, and the same two checks gate both panel registrations.
 * InitFarmHlOperation serves as the update operation after compensations and purchases and as the
 * refresh operation. Scene loaders map item, crop and icon scenes to two zip resource paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.FarmHl.ClientEvents;
using Solrivex.FeaturePlugins.FarmHl.Inapps;
using Solrivex.FeaturePlugins.FarmHl.Inbox;
using Solrivex.FeaturePlugins.FarmHl.Initialization;
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.FeaturePlugins.FarmHl.Slots;
using Solrivex.FeaturePlugins.FarmHl.UI;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Farm;
using Newtonsoft.Json;

namespace Solrivex.FeaturePlugins.FarmHl
{
    public class FarmHlFeature : FeatureBase
    {
        /// <summary>
        /// Crop, icon and disabled-icon scenes are all loaded from this archive under generated
        /// names.
        /// </summary>
        private const string CropsResourcePath = "Features/FarmHL/FarmHLCrops.zip";
        private const string ItemsResourcePath = "Features/FarmHL/FarmHLItems.zip";

        /// <summary>
        /// Both panel configs are built lazily on first access and then reused.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;
        private CompositeChildConfig _lobbyCompositeChildConfig;

        public override string Name => FarmHlConstants.FeatureName;

        public override string ResourceBundleName => FarmHlConstants.DownloadableBundleName;

        public override string PurchaseCurrency => FarmHlConstants.PurchaseType;

        public override Type InitOperationType => typeof(InitFarmHlOperation);

        /// <summary>
        /// The base registrations run first. The API service, feature service and client events get
        /// one instance per lifetime scope, while the inbox controller and purchase handler keep
        /// Autofac's default per-dependency lifetime.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            builder.RegisterType<FarmApiService>().InstancePerLifetimeScope();
            builder.RegisterType<FarmHlService>().As<IFarmHlService>().InstancePerLifetimeScope();
            builder.RegisterType<FarmClientEvents>().As<IFarmClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<DailyCashInboxController>();
            builder.RegisterType<FarmPurchaseSuccessHandler>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // When the property is missing, the feature counts as disabled.
            return clientProperties.Get<bool>(FarmHlConstants.ClientProperties.Enabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(FarmHlConstants.DownloadableBundleName);
        }

        /// <summary>
        /// This property builds a new config object on every read.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig => new CompensationUpdateConfig
        {
            FeatureCurrencyType = FarmHlConstants.PurchaseType,
            UpdateOperation = InitOperationType,
            InboxRedirectActionGenerator = gift =>
            {
                // The gift must contain an entry in the farm currency, because First throws when
                // there is none.
                var farmGift = gift.Gifts.First(g => g.CurrencyType == FarmHlConstants.PurchaseType);
                // CurrencyParams holds a JSON object string, and its farmCash entry becomes the
                // amount shown in the popup.
                var currencyParams = JsonConvert.DeserializeObject<Dictionary<string, object>>(farmGift.CurrencyParams);
                // A missing entry yields 0. Example: {"farmCash": 150} gives 150.0 as the popup
                // parameter.
                double collectedFarmCash = currencyParams.ContainsKey(FarmHlConstants.PurchaseParams.FarmCash)
                    ? Convert.ToDouble(currencyParams[FarmHlConstants.PurchaseParams.FarmCash])
                    : 0d;
                // The redirect opens the farm popup action with the collected amount as its only
                // parameter.
                return new FlowActionDescription(FarmHlConstants.Actions.Popup, null, null, new Dictionary<string, object>
                {
                    { FarmHlConstants.Actions.Params.CollectedFarmCash, collectedFarmCash }
                });
            }
        };

        public override Type PaymentSuccessHandler => typeof(FarmPurchaseSuccessHandler);

        /// <summary>
        /// Farm purchases are updated with SyncUpdate set and by rerunning InitFarmHlOperation.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig => new PurchaseUpdateConfig
        {
            FeatureExtraType = FarmHlConstants.PurchaseType,
            SyncUpdate = true,
            UpdateOperation = typeof(InitFarmHlOperation)
        };

        public override List<Type> InAppActionConfigurations => new List<Type>
        {
            typeof(OpenFarmHlActionConfiguration)
        };

        public override InboxItemConfiguration InboxItemConfiguration => new InboxItemConfiguration
        {
            ItemControllerConfiguration = typeof(FarmInboxControllerConfiguration),
            ItemViewConfiguration = typeof(FarmInboxViewConfiguration)
        };

        public override Type InboxCountConfiguration => typeof(FarmInboxCountConfiguration);

        /// <summary>
        /// The feature is refreshed through its init operation under the Relogin target mode.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // Creating the config only once means the registration predicate and view finder
                // are built once per feature instance.
                if (_gameCompositeChildConfig == null)
                {
                    // The slot panel is registered only while the feature is enabled and its
                    // bundle is ready. Its root view is taken from the composite's GameController
                    // child.
                    _gameCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(typeof(FarmSlotPanelController), false,
                            (clientProperties, downloadableResourceManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadableResourceManager)),
                        RootViewFinder = controller => controller.GetChild<GameController>().View
                    };
                }
                return _gameCompositeChildConfig;
            }
        }

        public override CompositeChildConfig LobbyCompositeChildConfig
        {
            get
            {
                if (_lobbyCompositeChildConfig == null)
                {
                    // Unlike the game config, no root view finder is set here; the view comes from
                    // the FarmLobbyPanelController child itself through GetView.
                    _lobbyCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(typeof(FarmLobbyPanelController), false,
                            (clientProperties, downloadableResourceManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadableResourceManager)),
                        RootViewFinder = null,
                        GetView = controller => controller.GetChild<FarmLobbyPanelController>().View
                    };
                }
                return _lobbyCompositeChildConfig;
            }
        }

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Item scenes are found in the items archive by the loader's naming convention.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType(FarmHlConstants.PurchaseType), ItemsResourcePath);
            // Crop scene names are built from the item type; for example, item type corn maps to
            // sceneCrop_corn.scene.
            config.ConfigureSceneNameGeneratorLoader(SceneLoaderKey.BySceneType(FarmHlConstants.SceneTypes.Crop), CropsResourcePath,
                (sceneType, itemType) => "sceneCrop_" + itemType + ".scene");
            // With the same scheme, corn maps to sceneIcon_corn.scene.
            config.ConfigureSceneNameGeneratorLoader(SceneLoaderKey.BySceneType(FarmHlConstants.SceneTypes.Icon), CropsResourcePath,
                (sceneType, itemType) => "sceneIcon_" + itemType + ".scene");
            // With the same scheme, corn maps to sceneIconDis_corn.scene, from the same crops
            // archive.
            config.ConfigureSceneNameGeneratorLoader(SceneLoaderKey.BySceneType(FarmHlConstants.SceneTypes.IconDis), CropsResourcePath,
                (sceneType, itemType) => "sceneIconDis_" + itemType + ".scene");
        }

        /// <summary>
        /// Unlike the other config properties, this list is created once with the feature instance.
        /// Its single banner type, open_farm_hl, opens the farm popup action.
        /// </summary>
        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } = new List<FeatureBannerConfiguration>
        {
            new FeatureBannerConfiguration
            {
                BannerType = FarmHlConstants.InAppActions.OpenFarmHl,
                OpenActionFlowDescription = FarmHlConstants.Actions.Popup
            }
        };
    }
}
