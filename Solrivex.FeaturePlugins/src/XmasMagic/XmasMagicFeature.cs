/*
 * Describes the Christmas feature to the feature system: its name, enable flag and resource
 * bundle, the services it adds to the Autofac container, and its inbox, in-app action, banner,
 * refresh, payment, compensation and scene-loading configurations. The lobby and game panels are
 * attached as composite children only while the feature is enabled and its bundle is ready. The
 * refresh, compensation and purchase update paths each rerun InitXmasMagicOperation.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.XmasMagic.Initialization;
using Solrivex.FeaturePlugins.XmasMagic.Inbox;
using Solrivex.FeaturePlugins.XmasMagic.Inapps;
using Solrivex.FeaturePlugins.XmasMagic.UI;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Solrivex.FeaturePlugins.XmasMagic.Slots;
using Solrivex.FeaturePlugins.XmasMagic.ViewFactory;
using Solrivex.Machines;
using Solrivex.Network.Api.XmasMagic;
using Solrivex.Shared.Utils;
using Pulse.Scene;
using Solrivex.FeaturePlugins.XmasMagic.UI.Maps;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;

namespace Solrivex.FeaturePlugins.XmasMagic
{
    public class XmasMagicFeature : FeatureBase
    {
        /// <summary>
        /// Archive from which XmasMagicViewFactory loads map item scenes and gift box scenes.
        /// </summary>
        public const string FeatureItemsResourcePath = "Features/XmasMagic/ChristmasMagicFeaturesItems.zip";
        /// <summary>
        /// Archive for xmas_magic_chips item scenes. XmasMagicPiggyFeature reuses this constant.
        /// </summary>
        public const string ItemsResourcePath = "Features/XmasMagic/ChristmasMagicItem.zip";
        /// <summary>
        /// Each config is built on first access and cached in these fields.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;
        private CompositeChildConfig _lobbyCompositeChildConfig;

        /// <summary>
        /// Name and ResourceBundleName are the same strings that XmasMagicPiggyFeature uses.
        /// </summary>
        public override string Name => "XmasMagic";
        public override string ResourceBundleName => "XmasMagic";
        public override string ResourcePatchClientProperty => "XmasMagic.resourcePatchUrl";
        public override string PurchaseCurrency => "xmas_magic_chips";

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            // InstancePerLifetimeScope gives one shared instance within each Autofac lifetime
            // scope.
            builder.RegisterType<XmasMagicApiService>().InstancePerLifetimeScope();
            builder
                .RegisterType<XmasMagicManager>()
                .As<IXmasMagicManager>()
                .InstancePerLifetimeScope();
            builder
                .RegisterType<XmasMagicClientEvents>()
                .As<IXmasMagicClientEvents>()
                .InstancePerLifetimeScope();

            builder.RegisterType<Solrivex.FeaturePlugins.XmasMagic.ViewFactory.XmasMagicViewFactory>().As<IXmasMagicViewFactory>().InstancePerLifetimeScope();
            builder.RegisterType<XmasMagicItemsCreator>().As<IXmasMagicItemsCreator>().InstancePerLifetimeScope();
            // Registered without a scope, so by Autofac's default a new instance is created on
            // each resolve.
            builder.RegisterType<XmasMagicInboxGiftController>();
        }

        /// <summary>
        /// A missing property defaults to false, so the feature stays off unless the property is
        /// set to true.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties) =>
            clientProperties.Get("features.xmas_magic.enabled", false);

        /// <summary>
        /// Readiness depends only on whether the XmasMagic bundle reports itself ready.
        /// </summary>
        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(ResourceBundleName);
        }

        public override Type InitOperationType => typeof(InitXmasMagicOperation);

        public override Type InboxCountConfiguration => typeof(XmasMagicInboxCountConfiguration);
        /// <summary>
        /// Lists the one in-app action configuration this feature contributes.
        /// </summary>
        public override List<Type> InAppActionConfigurations { get; } = new List<Type>()
        {
            typeof(OpenXmasMagicActionConfiguration)
        };

        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } =
            new List<FeatureBannerConfiguration>()
            {
                new FeatureBannerConfiguration()
                {
                    // Banners of this type start the xmas_magic.popup flow.
                    BannerType = "open_xmas_magic",
                    OpenActionFlowDescription = "xmas_magic.popup"
                }
            };

        /// <summary>
        /// A refresh reruns the init operation, passing the Relogin option.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig =>
            new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        public override InboxItemConfiguration InboxItemConfiguration { get; } =
            new InboxItemConfiguration()
            {
                ItemViewConfiguration = typeof(XmasMagicInboxItemViewConfiguration),
                ItemControllerConfiguration = typeof(XmasMagicInboxItemControllerConfiguration)
            };

        /// <summary>
        /// The ?? assignment builds the config once. The registration predicate requires both the
        /// enable flag and a ready bundle. The root view is the game controller's view.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig => _gameCompositeChildConfig ??
            (_gameCompositeChildConfig = new CompositeChildConfig
            {
                Registration = new CompositeChildRegistration(
                    typeof(XmasMagicSlotPanelController),
                    false,
                    (clientProperties, downloadable) => IsEnabled(clientProperties) &&
                                                        IsResourcesReady(downloadable)),
                RootViewFinder = c => c.GetChild<GameController>().View
            });

        /// <summary>
        /// Unlike the game config, this leaves RootViewFinder null and supplies the view directly,
        /// through GetView, from the lobby panel controller.
        /// </summary>
        public override CompositeChildConfig LobbyCompositeChildConfig => this._lobbyCompositeChildConfig ??
            (this._lobbyCompositeChildConfig = new CompositeChildConfig
            {
                Registration = new CompositeChildRegistration(
                    typeof(XmasMagicLobbyPanelController),
                    false,
                    (clientProperties, downloadable) => IsEnabled(clientProperties) &&
                                                        IsResourcesReady(downloadable)),
                RootViewFinder = null,
                GetView = c => c.GetChild<XmasMagicLobbyPanelController>().View
            });

        public override Type PaymentSuccessHandler => typeof(XmasMagicSuccessHandler);
        public override string ExcludedCompensationItemFromDefaultByName => "XMAS_MAGIC_HEADLINE";

        public override CompensationUpdateConfig CompensationUpdateConfig { get; } =
            new CompensationUpdateConfig()
            {
                FeatureCurrencyType = EnumEx.GetDescription(CurrencyType.XmasMagic),
                UpdateOperation = typeof(InitXmasMagicOperation)
            };

        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } =
            new PurchaseUpdateConfig()
            {
                FeatureExtraType = "xmas_magic_chips",
                UpdateOperation = typeof(InitXmasMagicOperation)
            };

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);
            // After the base loaders are registered, items of type xmas_magic_chips load their
            // scenes by naming convention from ItemsResourcePath.
            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType("xmas_magic_chips"),
                ItemsResourcePath);
        }
    }
}
