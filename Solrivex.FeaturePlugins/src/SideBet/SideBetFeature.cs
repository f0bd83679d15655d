/*
 * Plugs the side bet feature into the feature system. It registers the feature's services with
 * Autofac and supplies the types the host needs: init operation, slot start handler, inbox, lobby
 * badge, in-app action and banner configurations. It also maps the feature's purchase currency
 * items to a zip loader. The in-game panel is attached only when the client property flag is on
 * and the "SideBet" bundle is downloaded. Services registered per lifetime scope are shared by
 * everything resolved in the same scope. The purchase handler and inbox view controller use
 * Autofac's default, so each dependency gets a new instance.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.SideBet.ClientEvents;
using Solrivex.FeaturePlugins.SideBet.Inapps;
using Solrivex.FeaturePlugins.SideBet.Initialization;
using Solrivex.FeaturePlugins.SideBet.Inbox;
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.FeaturePlugins.SideBet.Slots;
using Solrivex.FeaturePlugins.SideBet.UI;
using Solrivex.Machines;
using Solrivex.Network.Api.SideBets;
using System;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.SideBet
{
    internal class SideBetFeature : FeatureBase
    {
        public const string ItemsResourcePath = "Features/SideBet/SideBetItems.zip";

        public override string Name => "SideBet";
        
        public override void RegisterServices(ContainerBuilder builder)
        {
            // Base registrations run first; Autofac lets a later registration of the same service
            // win, so the lines below take precedence over any overlap.
            base.RegisterServices(builder);

            builder.RegisterType<SideBetPurchaseSuccessHandler>().AsSelf();
            builder.RegisterType<SideBetInboxViewController>().AsSelf();
            builder.RegisterType<SideBetsApiService>().AsSelf().InstancePerLifetimeScope();
            builder.RegisterType<SideBetClientEvents>().As<ISideBetClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<SideBetService>().As<ISideBetService>().InstancePerLifetimeScope();
            // Registered per scope because LobbyIconBadgeConfiguration hands the host this type,
            // and badge state must stay consistent within a scope.
            builder.RegisterType<SideBetLobbyIconBadgeConfiguration>().AsSelf().InstancePerLifetimeScope();
        }
        
        private CompositeChildConfig _gameCompositeChildConfig;
        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // Built lazily on first read and cached for the life of this feature object, so
                // every later read returns the same config and predicate.
                if (_gameCompositeChildConfig == null)
                {
                    // The predicate combines the two checks below, so the slot panel child appears
                    // only if the flag is enabled and the bundle is ready; its root view is the
                    // GameController child's view.
                    _gameCompositeChildConfig = new CompositeChildConfig()
                    {
                        Registration = new CompositeChildRegistration(typeof(SideBetSlotPanelController), false, (clientProperties, downloadadbleManager) => this.IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                        RootViewFinder = controller => controller.GetChild<GameController>().View
                    };
                }
                return _gameCompositeChildConfig;
            }
        }

        public override Type InitOperationType => typeof(SideBetInitOperation);

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // Defaults to false when the property is missing, so the feature stays off unless the
            // client properties turn it on.
            return clientProperties.Get<bool>("features.sideBet.enabled", false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            // Checks the bundle by the literal "SideBet", which matches Name but is not read from
            // it; changing one does not change the other.
            return downloadableResourceManager.IsBundleReady("SideBet");
        }

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);
            // Items whose type equals PurchaseCurrency ("side_bets_currency") load through the
            // naming convention loader from ItemsResourcePath.
            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType(PurchaseCurrency),
                ItemsResourcePath);
        }

        public override string PurchaseCurrency => "side_bets_currency";
        public override bool SuccessPurchaseViewCollectibleMode => true;
        public override Type InboxCountConfiguration => typeof(SideBetInboxCountConfiguration);

        /// <summary>
        /// Creates a new config on every read, unlike the collections below, which are created once
        /// per feature instance; the refresh reruns the init operation on relogin.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new(
            Name,
            InitOperationType,
            RefreshTargetConfig.Relogin);

        public override Type SlotStartHandler => typeof(SideBetSlotStartHandler);

        public override Type LobbyIconBadgeConfiguration => typeof(SideBetLobbyIconBadgeConfiguration);

        public override InboxItemConfiguration InboxItemConfiguration { get; } = new()
        {
            ItemViewConfiguration = typeof(SideBetInboxViewConfiguration),
            ItemControllerConfiguration = typeof(SideBetInboxControllerConfiguration)
        };

        public override List<Type> InAppActionConfigurations { get; } = new()
        {
            typeof(OpenSideBetActionConfiguration)
        };

        /// <summary>
        /// The banner type and the flow it opens share the same string, so renaming one without the
        /// other breaks the banner action.
        /// </summary>
        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } = new()
        {
            new FeatureBannerConfiguration()
            {
                BannerType = "open_side_bet",
                OpenActionFlowDescription = "open_side_bet"
            }
        };
    }
}
