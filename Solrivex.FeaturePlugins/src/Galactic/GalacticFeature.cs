/*
 * Wires the Galactic feature into the feature system. It is on only when the client property
 * "features.galactic.enabled" is true, and its resources are ready only when the "Galactic" bundle
 * is. It registers its services with Autofac and maps its item type to a zip of scene resources.
 * It adds game and lobby panels that appear only while both checks pass. Compensation, purchase
 * and refresh updates all rerun InitGalacticOperation to reload the feature's state.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.FeaturePlugins.Galactic.Inapps;
using Solrivex.FeaturePlugins.Galactic.Inbox;
using Solrivex.FeaturePlugins.Galactic.Initialization;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.Galactic.Slots;
using Solrivex.FeaturePlugins.Galactic.UI;
using Solrivex.Machines;
using Solrivex.Network.Api.GalacticAdventure;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic
{
    public class GalacticFeature : FeatureBase
    {
        /// <summary>
        /// Passed to RegisterDefaultLoaders so scenes for the chips item type load from this
        /// archive.
        /// </summary>
        public const string ItemsResourcePath = "Features/GalacticAdventureHl/GalacticAdventureItems.zip";

        /// <summary>
        /// Created on the first read of GameCompositeChildConfig and reused after that, so every
        /// caller gets the same instance.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;
        /// <summary>
        /// Cached the same way as the game config, on the first read of LobbyCompositeChildConfig.
        /// </summary>
        private CompositeChildConfig _lobbyCompositeChildConfig;

        public override string Name => "Galactic";

        public override string ResourceBundleName => "Galactic";

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // A missing property reads as false, so the feature stays off unless it is configured.
            return clientProperties.Get("features.galactic.enabled", false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(ResourceBundleName);
        }

        /// <summary>
        /// The base registrations go first. The handler and gift controller have no scope, so
        /// Autofac builds a new one on each resolve. The API service, manager and client events are
        /// shared within a lifetime scope.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            builder.RegisterType<GalacticPurchaseSuccessHandler>();
            builder.RegisterType<GalacticInboxGiftController>();
            builder.RegisterType<GalacticAdventureApiService>().InstancePerLifetimeScope();
            builder.RegisterType<GalacticManager>().As<IGalacticManager>().InstancePerLifetimeScope();
            builder.RegisterType<GalacticClientEvents>().As<IGalacticClientEvents>().InstancePerLifetimeScope();
        }

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);

            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType("galactic_adventure_chips"), ItemsResourcePath);
        }

        /// <summary>
        /// The registration check runs IsEnabled and IsResourcesReady again each time it is
        /// evaluated. The panel's root view is the view of the GameController child.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig =>
            _gameCompositeChildConfig ??= new CompositeChildConfig {
                Registration = new CompositeChildRegistration(typeof(GalacticSlotPanelController), false,
                    (clientProperties, downloadadbleManager) =>
                        IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                RootViewFinder = controller => controller.GetChild<GameController>().View
            };

        /// <summary>
        /// There is no RootViewFinder here. GetView returns the view of the lobby panel controller
        /// child instead.
        /// </summary>
        public override CompositeChildConfig LobbyCompositeChildConfig =>
            _lobbyCompositeChildConfig ??= new CompositeChildConfig {
                Registration = new CompositeChildRegistration(typeof(GalacticLobbyPanelController), false,
                    (clientProperties, downloadadbleManager) =>
                        IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                RootViewFinder = null,
                GetView = controller => controller.GetChild<GalacticLobbyPanelController>().View
            };

        public override Type InitOperationType => typeof(InitGalacticOperation);

        /// <summary>
        /// Points to the same handler type that RegisterServices registers.
        /// </summary>
        public override Type PaymentSuccessHandler { get; } = typeof(GalacticPurchaseSuccessHandler);

        /// <summary>
        /// Unlike the composite configs, a new object is built on every read.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig =>
            new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        /// <summary>
        /// Compensations in the galactic_adventure_chips currency rerun the init operation to reload feature state.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig {
            FeatureCurrencyType =
                EnumEx.GetDescription(CurrencyType.GalacticAdventureGems),
            UpdateOperation = typeof(InitGalacticOperation)
        };

        public override Type InboxCountConfiguration => typeof(GalacticInboxCountConfiguration);

        public override List<Type> InAppActionConfigurations { get; } = new List<Type> {
            typeof(OpenGalacticActionConfiguration),
        };

        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; }
            = new List<FeatureBannerConfiguration> {
                new FeatureBannerConfiguration {
                    // This banner type opens the "galactic.map" action flow.
                    BannerType = "open_galactic",
                    OpenActionFlowDescription = "galactic.map",
                }
            };

        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration {
            ItemViewConfiguration = typeof(GalacticInboxItemViewConfiguration),
            ItemControllerConfiguration = typeof(GalacticInboxItemControllerConfiguration),
        };

        /// <summary>
        /// This is the same string as PurchaseUpdateConfig.FeatureExtraType below.
        /// </summary>
        public override string PurchaseCurrency => "galactic_adventure_chips";


        /// <summary>
        /// A purchase with this extra type reruns InitGalacticOperation, just as a compensation
        /// does.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig {
            FeatureExtraType = "galactic_adventure_chips",
            UpdateOperation = typeof(InitGalacticOperation),
        };
    }
}
