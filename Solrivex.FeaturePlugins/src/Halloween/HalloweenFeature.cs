/*
 * Plugs the Halloween feature into the feature system. It registers its services in Autofac and
 * tells the host when the feature counts as on. It also names the types the host uses for inbox
 * items, in-app actions, initialization, flow interception, banners and the slot and lobby panels.
 * IsEnabled and IsResourcesReady together gate both composite panels, so a panel appears only when
 * the client property is set and the bundle is downloaded. InitHalloweenOperation serves as the
 * init, compensation-update, purchase-update and refresh operation, so every one of those paths
 * re-runs the same initialization. The panel configs are built once and cached, while most list
 * and config properties build a new object on each read.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using Solrivex.FeaturePlugins.Halloween.Actions;
using Solrivex.FeaturePlugins.Halloween.Inapps;
using Solrivex.FeaturePlugins.Halloween.Inbox;
using Solrivex.FeaturePlugins.Halloween.Initialization;
using Solrivex.FeaturePlugins.Halloween.Services;
using Solrivex.FeaturePlugins.Halloween.Slots;
using Solrivex.FeaturePlugins.Halloween.UI;
using Solrivex.FeaturePlugins.Halloween.Piggy.Inbox;
using Solrivex.FeaturePlugins.Halloween.Piggy;
using Solrivex.Network.Api.Cashinvegas;
using Solrivex.Features.Common.Services;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.Halloween
{
    public class HalloweenFeature : FeatureBase
    {
        /// <summary>
        /// This is the archive that RegisterDefaultLoaders maps to items of
        /// HalloweenConstants.PurchaseType.
        /// </summary>
        public const string ItemsResourcePath = "Features/Halloween/HalloweenHlItems.zip";

        /// <summary>
        /// Both fields stay null until their property is first read, then hold the config that
        /// every later read returns.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;
        private CompositeChildConfig _lobbyCompositeChildConfig;

        public override string Name => HalloweenConstants.FeatureName;
        public override string ResourceBundleName => HalloweenConstants.DownloadableBundleName;
        public override string PurchaseCurrency => HalloweenConstants.PurchaseType;

		/// <summary>
		/// Base registrations come first. Each InstancePerLifetimeScope registration yields one
		/// shared instance per container scope, so the panel and popup controllers resolved in one
		/// scope see the same manager and client events. The inbox gift controller uses Autofac's
		/// default lifetime, which gives a new instance on each resolve.
		/// </summary>
		public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            builder.RegisterType<CashinvegasApiService>().InstancePerLifetimeScope();

			builder.RegisterType<HalloweenManager>().As<IHalloweenManager>().InstancePerLifetimeScope();

			builder.RegisterType<HalloweenClientEvents>().As<IHalloweenClientEvents>().InstancePerLifetimeScope();
			
			builder.RegisterType<HalloweenInboxGiftController>();
		}

        /// <summary>
        /// A missing property counts as false, so the feature stays off unless the key is
        /// explicitly set.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties)
        {
            return clientProperties.Get(HalloweenConstants.ClientProperties.Enabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(ResourceBundleName);
        }

        /// <summary>
        /// The expression body builds a new configuration object on each read.
        /// </summary>
        public override InboxItemConfiguration InboxItemConfiguration =>
            new InboxItemConfiguration
            {
                ItemControllerConfiguration = typeof(HalloweenInboxControllerConfiguration),
                ItemViewConfiguration = typeof(HalloweenInboxViewConfiguration)
            };

        public override Type InboxCountConfiguration => typeof(HalloweenInboxCountConfiguration);

        public override List<Type> InAppActionConfigurations => new List<Type>
        {
            typeof(OpenHalloweenActionConfiguration),
        };

        public override Type InitOperationType => typeof(InitHalloweenOperation);

        /// <summary>
        /// A compensation in the PurchaseType currency re-runs InitHalloweenOperation, so the
        /// feature state is rebuilt through the init path.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig => new CompensationUpdateConfig
        {
            FeatureCurrencyType = HalloweenConstants.PurchaseType,
            UpdateOperation = InitOperationType
        };

        /// <summary>
        /// A purchase whose extra type is PurchaseType re-runs InitHalloweenOperation with
        /// SyncUpdate set.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig => new PurchaseUpdateConfig
        {
            FeatureExtraType = HalloweenConstants.PurchaseType,
            SyncUpdate = true,
            UpdateOperation = InitOperationType
        };

        /// <summary>
        /// Built on the first read and cached. The enable check is a lambda, so it reads the
        /// properties and bundle state whenever the host invokes it, not the state at creation
        /// time.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // The panel is created only when the feature is enabled and its
                // bundle is downloaded. Its root view is the GameController view.
                return _gameCompositeChildConfig ?? (_gameCompositeChildConfig = new CompositeChildConfig
                {
                    Registration = new CompositeChildRegistration(typeof(HalloweenSlotPanelController), useParentView: false,
                        enableCheckFunc: (clientProperties, downloadadbleManager) =>
                            IsEnabled(clientProperties) &&
                            IsResourcesReady(downloadadbleManager)),

                    RootViewFinder = controller => controller.GetChild<GameController>().View,
                });
            }
        }

        /// <summary>
        /// Unlike the game panel, no root view finder is set. The view is taken from the
        /// HalloweenLobbyPanelController child through GetView.
        /// </summary>
        public override CompositeChildConfig LobbyCompositeChildConfig
        {
            get
            {
                return _lobbyCompositeChildConfig ?? (_lobbyCompositeChildConfig = new CompositeChildConfig
                {
                    Registration = new CompositeChildRegistration(typeof(HalloweenLobbyPanelController), useParentView: false,
                        enableCheckFunc: (clientProperties, downloadadbleManager) =>
                            IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),

                    RootViewFinder = null,
                    GetView = controller => controller.GetChild<HalloweenLobbyPanelController>().View,
                });
            }
        }

        /// <summary>
        /// Base loaders register first. Then scenes for PurchaseType items load from
        /// ItemsResourcePath by naming convention.
        /// </summary>
        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);

            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType(HalloweenConstants.PurchaseType), ItemsResourcePath);
        }

        /// <summary>
        /// HalloweenUnusedChipsInterceptor is the only flow interceptor this feature contributes.
        /// </summary>
        public override List<Type> FlowInterceptors => new List<Type>
        {
            typeof(HalloweenUnusedChipsInterceptor),
        };

        /// <summary>
        /// The feature refreshes on relogin by re-running InitHalloweenOperation under the feature
        /// Name.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => 
            new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        /// <summary>
        /// This is an auto-property with an initializer, so one list is created per feature
        /// instance. Every read returns that same list, not a fresh one.
        /// </summary>
        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } = new List<FeatureBannerConfiguration>
        {
            new FeatureBannerConfiguration
            {
                BannerType = HalloweenConstants.InAppActions.OpenHalloween,
                OpenActionFlowDescription = HalloweenConstants.Actions.HalloweenMap
            },
        };
    }
}
