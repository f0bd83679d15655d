/*
 * Plugs Snakes and Ladders into the feature system. It registers the feature's services with the
 * Autofac container. Through FeatureBase overrides, it names the operation that initialises the
 * feature, the plugins that draw its tiles and banners, and the handlers and configurations for
 * purchases, compensations and inbox rewards. The feature counts as enabled through a client
 * property and as ready through its downloadable bundle; the in-game panel requires both.
 * InitSnakesAndLaddersOperation serves as the init, refresh, compensation and purchase update
 * operation.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.FeaturePlugins.SnakesAndLadders.Initialization;
using Solrivex.FeaturePlugins.SnakesAndLadders.Inapps;
using Solrivex.FeaturePlugins.SnakesAndLadders.Inbox;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Solrivex.FeaturePlugins.SnakesAndLadders.UI;
using Solrivex.Machines;
using Solrivex.Network.Api.SnakesAndLadders;
using Pulse.Scene;
using System;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.SnakesAndLadders
{
    public class SnakesAndLaddersFeature : FeatureBase
    {
        /// <summary>
        /// Zip archive that RegisterDefaultLoaders uses to load item scenes for the dice item type.
        /// </summary>
        public const string ItemsResourcePath = "Features/SnakesAndLadders/SnakesAndLaddersItems.zip";

        /// <summary>
        /// Built lazily by GameCompositeChildConfig, so every read after the first returns the same
        /// instance.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;

        public override void RegisterServices(ContainerBuilder builder)
        {
            // Manager, client events, API service and resource loader live one per lifetime scope,
            // so plugins, factories and operations resolved in the same scope share them; the
            // other types get Autofac's default of a new instance per resolve.
            builder.RegisterType<SnakesAndLaddersManager>().As<ISnakesAndLaddersManager>().InstancePerLifetimeScope();
            builder.RegisterType<SnakesAndLaddersClientEvents>().As<ISnakesAndLaddersClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<SnakesAndLaddersApiService>().InstancePerLifetimeScope();
            builder.RegisterType<SnakesAndLaddersResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<SnakesAndLaddersPurchaseSuccessHandler>();
            builder.RegisterType<OpenSnakesAndLaddersActionConfiguration>();

            builder.RegisterType<SnakesAndLaddersInboxCountConfiguration>();
            builder.RegisterType<SnakesAndLaddersInboxRewardUrlGetter>();
            builder.RegisterType<SnakesAndLaddersInboxRewardViewConfiguration>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // A missing property counts as false, so the feature stays off unless the property is
            // explicitly set.
            return clientProperties.Get(SnakesAndLaddersConstants.ClientProperties.Enabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(SnakesAndLaddersConstants.DownloadableBundleName);
        }

        public override string Name => SnakesAndLaddersConstants.FeatureName;
        public override string PurchaseCurrency { get; } = SnakesAndLaddersConstants.PaymentOptionType;

        /// <summary>
        /// Returns a new list on every read; InAppActionConfigurations below is instead created
        /// once and the same list is returned each time.
        /// </summary>
        public override List<string> AmountParameterNames => new List<string> { SnakesAndLaddersConstants.AmountParameterName, SnakesAndLaddersConstants.AmountParameterName2 };

        public override List<Type> InAppActionConfigurations { get; } = new List<Type>
        {
            typeof(OpenSnakesAndLaddersActionConfiguration),
        };

        public override Type InitOperationType => typeof(InitSnakesAndLaddersOperation);
        /// <summary>
        /// The same plugin type serves the tile scroll and the multi-feature banner; the Hrr scroll
        /// has its own plugin.
        /// </summary>
        public override Type ScrollPluginType => typeof(SnakesAndLaddersPlugin);
        public override Type MultiFeatureBannerChildPluginType => typeof(SnakesAndLaddersPlugin);
        public override Type HrrScrollPluginType => typeof(HrrSnakesAndLaddersPlugin);
        public override Type PaymentSuccessHandler => typeof(SnakesAndLaddersPurchaseSuccessHandler);
        /// <summary>
        /// Built anew on each read, pairing the feature name with the init operation and
        /// RefreshTargetConfig.Relogin.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);
        public override CompositeChildConfig GameCompositeChildConfig
        {
            // The enable check calls IsEnabled and IsResourcesReady each time it runs, so the
            // cached config still follows the current properties and bundle state; the panel's
            // root view is the child GameController's view.
            get { return _gameCompositeChildConfig ?? (_gameCompositeChildConfig = new CompositeChildConfig { Registration = new CompositeChildRegistration(typeof(SnakesAndLaddersSlotPanelController), enableCheckFunc: (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)), RootViewFinder = c => c.GetChild<GameController>().View }); }
        }
        
        /// <summary>
        /// A new configuration is built on each read; clicking an inbox reward opens
        /// SnakesAndLaddersPopupOperation.
        /// </summary>
        public override InboxRewardConfiguration InboxRewardConfiguration => new InboxRewardConfiguration
        {
            ItemViewConfiguration = typeof(SnakesAndLaddersInboxRewardViewConfiguration),
            ClickOperationType = typeof(SnakesAndLaddersPopupOperation), 
            FeatureType = typeof(SnakesAndLaddersFeature), 
        };
        public override Type InboxCountConfiguration => typeof(SnakesAndLaddersInboxCountConfiguration);
        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Items of type snakes_and_ladders_dice, the same string as PaymentOptionType, get
            // their scenes by naming convention from ItemsResourcePath.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType("snakes_and_ladders_dice"), ItemsResourcePath);
        }

        public override string ServerName => SnakesAndLaddersConstants.ServerName;

        public override string ResourceBundleName => SnakesAndLaddersConstants.DownloadableBundleName;

        public override string ResourcePatchClientProperty => SnakesAndLaddersConstants.ClientProperties.PatchResourceUrl;

        public override string ForceInitActionName => SnakesAndLaddersConstants.Actions.ForceInit;

        /// <summary>
        /// Compensation and purchase updates are both matched on the dice payment type, and both
        /// rerun the init operation.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
        {
            FeatureCurrencyType = SnakesAndLaddersConstants.PaymentOptionType,
            UpdateOperation = typeof(InitSnakesAndLaddersOperation)
        };

        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig
        {
            FeatureExtraType = SnakesAndLaddersConstants.PaymentOptionType,
            UpdateOperation = typeof(InitSnakesAndLaddersOperation)
        };
    }
}
