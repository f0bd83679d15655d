/*
 * Plugs a chip-collection feature into the feature system by supplying its name, resource bundle,
 * dependency registrations, a scene loader rule, and panel configurations for the slot game and
 * the lobby. IsEnabled and IsResourcesReady together decide whether either panel is shown, through
 * the enableCheckFunc closures in the two composite child configs. InitCashInVegasOperation is the
 * single operation used for startup, refresh, compensation updates and purchase updates. The two
 * panel configs are kept in private fields and built on first read. RegisterServices and
 * RegisterDefaultLoaders run the base implementation before adding their own entries.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.FeaturePlugins.CashInVegas.Initialization;
using Solrivex.FeaturePlugins.CashInVegas.Inapps;
using Solrivex.FeaturePlugins.CashInVegas.Inbox;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.CashInVegas.Slots;
using Solrivex.FeaturePlugins.CashInVegas.UI;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Solrivex.Network.Api.Cashinvegas;
using Pulse.Scene;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CashInVegas
{
    /// <summary>
    /// Main chip-collection feature: registers services, scene loaders, slot and lobby panels, and
    /// the update hooks for purchases and compensations.
    /// </summary>
    public class CashInVegasFeature : FeatureBase
    {
        public override string Name => CashInVegasConstants.FeatureName;

        public override string ResourceBundleName => CashInVegasConstants.DownloadableBundleName;

        /// <summary>
        /// Both stay null until the matching property getter first runs, then hold the one config
        /// object returned from then on.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;
        private CompositeChildConfig _lobbyCompositeChildConfig;

        public override string ResourcePatchClientProperty => CashInVegasConstants.ClientProperties.PatchResourceUrl;

        public override string PurchaseCurrency => CashInVegasConstants.PurchaseType;

        /// <summary>
        /// Relative location of the item scenes, passed to the naming-convention loader for items
        /// of the PurchaseCurrency type.
        /// </summary>
        public const string ItemsResourcePath = "Features/CashInVegas/CIVItems.zip";

        /// <summary>
        /// Missing property defaults to false, so the feature stays off unless it is turned on
        /// explicitly.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties) =>
            clientProperties.Get(CashInVegasConstants.ClientProperties.Enabled, false);

        /// <summary>
        /// Readiness depends only on the bundle named by the same constant that ResourceBundleName
        /// returns.
        /// </summary>
        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager) =>
            downloadableResourceManager.IsBundleReady(CashInVegasConstants.DownloadableBundleName);
        
        public override void RegisterServices(ContainerBuilder builder)
        {
            // Base registrations go first, so in Autofac any registration added below for the same
            // service becomes the default one resolved.
            base.RegisterServices(builder);

            // With no lifetime given, Autofac creates a new handler on each resolve; the same type
            // is also exposed through PaymentSuccessHandler.
            builder.RegisterType<CashInVegasPurchaseSuccessHandler>();

            builder.RegisterType<CashInVegasInboxGiftController>();

            // InstancePerLifetimeScope gives each scope one shared instance of the API service,
            // manager and client events.
            builder.RegisterType<CashinvegasApiService>().InstancePerLifetimeScope();

            // Because of As<>, the manager resolves only as ICashInVegasManager and not as its
            // concrete class.
            builder.RegisterType<CashInVegasManager>().As<ICashInVegasManager>().InstancePerLifetimeScope();

            builder.RegisterType<CashInVegasClientEvents>().As<ICashInVegasClientEvents>().InstancePerLifetimeScope();
        }

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);
            
            // Lets purchase items of type "cash_in_vegas_chips" load their scenes from
            // ItemsResourcePath.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType(PurchaseCurrency), ItemsResourcePath);
        }
        
        /// <summary>
        /// Built lazily on first read and cached, so every caller gets the same config object.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig {
            get {
                if (_gameCompositeChildConfig == null) {
                    // The enable check is a closure over this feature, so it reads client
                    // properties and bundle state each time it runs, not when the config is built.
                    _gameCompositeChildConfig = new CompositeChildConfig {
                        Registration = new CompositeChildRegistration(
                            typeof(CashInVegasSlotPanelController),
                            useParentView: false,
                            enableCheckFunc: (clientProperties, downloadadbleManager) =>
                                IsEnabled(clientProperties) &&
                                IsResourcesReady(downloadadbleManager)
                        ),
                        RootViewFinder = (controller) => {
                            // The panel attaches under the game controller's view, so a
                            // GameController child must exist when this is called.
                            return controller.GetChild<GameController>().View;
                        },
                    };
                }

                return _gameCompositeChildConfig;
            }
        }

        /// <summary>
        /// Built and cached like the game config, but it sets GetView instead of RootViewFinder.
        /// </summary>
        public override CompositeChildConfig LobbyCompositeChildConfig {
            get {
                if (_lobbyCompositeChildConfig == null) {
                    _lobbyCompositeChildConfig = new CompositeChildConfig {
                        Registration = new CompositeChildRegistration(
                            typeof(CashInVegasLobbyPanelController),
                            useParentView: false,
                            enableCheckFunc: (clientProperties, downloadadbleManager) =>
                                IsEnabled(clientProperties) &&
                                IsResourcesReady(downloadadbleManager)
                        ),
                        RootViewFinder = null,
                        GetView = (controller) => {
                            // The controller passed in must already have a
                            // CashInVegasLobbyPanelController child, because its view is what gets
                            // returned.
                            return controller.GetChild<CashInVegasLobbyPanelController>().View;
                        },
                    };
                }

                return _lobbyCompositeChildConfig;
            }
        }

        /// <summary>
        /// The refresh, compensation and purchase update configs below all name this same operation
        /// type.
        /// </summary>
        public override Type InitOperationType => typeof (InitCashInVegasOperation);
        public override Type PaymentSuccessHandler => typeof (CashInVegasPurchaseSuccessHandler);
        /// <summary>
        /// The refresh target reruns InitCashInVegasOperation under the Relogin setting.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);
        /// <summary>
        /// Unlike RefreshConfig, which builds a new object on every read, this property and the
        /// ones after it are created once per feature instance and return the same object each
        /// time.
        /// </summary>
        public override Type InboxCountConfiguration => typeof (CashInVegasInboxCountConfiguration);
        /// <summary>
        /// When a compensation arrives in chip currency, the feature state is reinitialized.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } =
            new CompensationUpdateConfig() {
            FeatureCurrencyType = CurrencyType.CashInVegasChips.GetDescription(),
            UpdateOperation = typeof (InitCashInVegasOperation)
        };

        /// <summary>
        /// Holds one in-app action configuration, and the banner entry below refers to the same
        /// OpenCashInVegas action.
        /// </summary>
        public override List<Type> InAppActionConfigurations { get; } =
            new List<Type>()
            {
                typeof (OpenCashInVegasActionConfiguration)
            };

        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } =
            new List<FeatureBannerConfiguration>() {
                new FeatureBannerConfiguration {
                    // The banner type must match the in-app action name so that banners open the
                    // map flow.
                    BannerType = CashInVegasConstants.InAppActions.OpenCashInVegas,
                    OpenActionFlowDescription = CashInVegasConstants.Actions.CashInVegasMap
                }
        };

        /// <summary>
        /// Pairs the view and controller configuration types used for this feature's inbox items.
        /// </summary>
        public override InboxItemConfiguration InboxItemConfiguration { get; } =
            new InboxItemConfiguration() {
            ItemViewConfiguration = typeof (CashInVegasInboxItemViewConfiguration),
            ItemControllerConfiguration = typeof (CashInVegasInboxItemControllerConfiguration)
        };

        /// <summary>
        /// Uses the same PurchaseType constant as PurchaseCurrency, so a purchase with this
        /// feature's extra type reruns InitCashInVegasOperation.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } =
            new PurchaseUpdateConfig() {
            FeatureExtraType = CashInVegasConstants.PurchaseType, UpdateOperation = typeof (InitCashInVegasOperation)
        };
    }
}
