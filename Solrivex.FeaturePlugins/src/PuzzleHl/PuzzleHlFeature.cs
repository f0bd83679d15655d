/*
 * Plugs the puzzle feature into the shared feature framework by overriding FeatureBase settings:
 * its identifiers, resource bundle and patch property, purchase currency, Autofac registrations
 * and UI placements in the game and the lobby. InitPuzzleHlOperation is the one operation reused
 * for startup, relogin refresh, purchase updates and compensation updates, so every state reload
 * goes through one path. Both panels appear only when the client property flag is on and the
 * downloadable resources are ready.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Common.MarketingResources;
using System;
using Solrivex.FeaturePlugins.PuzzleHl.Slots;
using Solrivex.FeaturePlugins.PuzzleHl.UI;
using Solrivex.Machines;
using System.Collections.Generic;
using Autofac;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.FeaturePlugins.PuzzleHl.InApps;
using Solrivex.FeaturePlugins.PuzzleHl.Initialization;
using Solrivex.FeaturePlugins.PuzzleHl.Inbox;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.Network.Api.Puzzle;

namespace Solrivex.FeaturePlugins.PuzzleHl
{
    class PuzzleHlFeature : FeatureBase
    {
        public override string Name => "PuzzleHl";
        public override string ResourceBundleName => "PuzzleHl";
        public override string ResourcePatchClientProperty => "PuzzleHl.resourcePatchUrl";
        public override string PurchaseCurrency => "puzzle_chips";
        public override Type InitOperationType => typeof(InitPuzzleHlOperation);
        public override Type PaymentSuccessHandler => typeof(PuzzleHlPurchaseSuccessHandler);

        /// <summary>
        /// The API service, the puzzle service and the client events are registered per lifetime
        /// scope, so everything resolved in one scope shares one puzzle state. The purchase handler
        /// and the inbox gift controller use Autofac's default of a new instance per resolve.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            builder.RegisterType<PuzzleHlPurchaseSuccessHandler>();
            builder.RegisterType<PuzzleHlInboxGiftController>();
            builder.RegisterType<PuzzleApiService>().InstancePerLifetimeScope();
            builder.RegisterType<PuzzleHlService>()
                .As<IPuzzleHlService>()
                .InstancePerLifetimeScope();
            builder.RegisterType<PuzzleHlClientEvents>().As<IPuzzleHlClientEvents>().InstancePerLifetimeScope();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // False is passed as the fallback value, so the feature stays off when the flag is not
            // set.
            return clientProperties.Get<bool>("features.puzzleHl.enabled", false);
        }
        
        public const string ItemsResourcePath = "Features/PuzzleHl/PuzzleHlItems.zip";

        private CompositeChildConfig _gameCompositeChildConfig;
        /// <summary>
        /// Built on first read and cached in the backing field, so every caller gets the same
        /// instance. The right-side controller is the registered child, with the left and right
        /// side types given separately, and the root view comes from the GameController child.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig => _gameCompositeChildConfig ??
            (_gameCompositeChildConfig = new CompositeChildConfig
            {
                Registration = new CompositeChildRegistration(typeof(PuzzleHlSlotPanelRightController),
                    enableCheckFunc: (clientProperties, downloadadbleManager) =>
                        IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager),
                    leftSideChildType: typeof(PuzzleHlSlotPanelLeftController), rightSideChildType:typeof(PuzzleHlSlotPanelRightController)),
                RootViewFinder = controller => controller.GetChild<GameController>().View
            });

        private CompositeChildConfig _lobbyCompositeChildConfig;

        /// <summary>
        /// Cached the same way as the game config. With no RootViewFinder, the view is found
        /// through GetView on the lobby panel controller child.
        /// </summary>
        public override CompositeChildConfig LobbyCompositeChildConfig => _lobbyCompositeChildConfig ??
            (_lobbyCompositeChildConfig = new CompositeChildConfig
            {
                Registration = new CompositeChildRegistration(typeof(PuzzleHlLobbyPanelController),
                    enableCheckFunc: (clientProperties, downloadadbleManager) =>
                        IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                RootViewFinder = null,
                GetView = (controller) => controller.GetChild<PuzzleHlLobbyPanelController>().View
            });
	
		/// <summary>
		/// Unlike the cached configs, this builds a new object on every read. It ties this
		/// feature's name to the init operation with RefreshTargetConfig.Relogin.
		/// </summary>
		public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(
            Name, InitOperationType, RefreshTargetConfig.Relogin);


        /// <summary>
        /// Keys purchase updates on the puzzle currency and reruns the init operation for them. A
        /// new object is built on every read.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig => new PurchaseUpdateConfig()
        {
            FeatureExtraType = PurchaseCurrency,
            UpdateOperation = typeof(InitPuzzleHlOperation)
        };
        public override Type InboxCountConfiguration => typeof(PuzzleHlInboxCountConfiguration);

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);

            // Runs after the base loaders and binds the puzzle currency item type to the items
            // bundle by naming convention.
            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType(PurchaseCurrency),
                ItemsResourcePath
            );
        }
        
        /// <summary>
        /// Pairs each server error code with the exception type it maps to. The list is rebuilt on
        /// every read.
        /// </summary>
        public override List<Tuple<string, Type>> KnownServerErrors => new List<Tuple<string, Type>>()
        {
            new Tuple<string, Type>("E_PUZZLE_ALREADY_OPEN", typeof(PuzzleAlreadyOpenedException)),
            new Tuple<string, Type>("E_PUZZLE_NOT_VALID", typeof(PuzzleIdNotValidException))
        };

        /// <summary>
        /// This is the same literal as PurchaseCurrency. Changing one without the other would make
        /// compensation and purchase updates name different currencies.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = 
            new CompensationUpdateConfig()
            {
                FeatureCurrencyType = "puzzle_chips",
                UpdateOperation = typeof(InitPuzzleHlOperation)
            };

        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration
        {
            ItemViewConfiguration = typeof(PuzzleHlInboxItemViewConfiguration),
            ItemControllerConfiguration = typeof(PuzzleHlInboxItemControllerConfiguration)
        };

        public override List<Type> InAppActionConfigurations { get; } = new List<Type>()
        {
            typeof(OpenPuzzleActionConfiguration)
        };

        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } = new List<FeatureBannerConfiguration>()
        {
            new FeatureBannerConfiguration()
            {
                // Banners of this type open the same puzzle popup flow that the inbox gift
                // controller completes with.
                BannerType = "open_puzzle",
                OpenActionFlowDescription = "puzzle_hl.puzzle_popup"
            }
        };
    }
}
