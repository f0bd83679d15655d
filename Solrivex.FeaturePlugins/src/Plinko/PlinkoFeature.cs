/*
 * Registers Plinko with the feature system. It adds its services to Autofac, decides whether the
 * feature is on and its bundle is downloaded, and hands the host the types and settings it needs
 * for plugins, banners, inbox, errors, refresh, compensation and purchases. Refresh, compensation
 * and purchase updates all point at InitPlinkoOperation, so each of them reruns the same
 * initialization. The game panel child is registered only while both IsEnabled and
 * IsResourcesReady hold. Some list properties are expression-bodied and return a new list on every
 * read. The get-only auto properties near the end are built once per PlinkoFeature instance.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Solrivex.FeaturePlugins.Plinko.Inapps;
using Solrivex.FeaturePlugins.Plinko.Inbox;
using Solrivex.FeaturePlugins.Plinko.Initialization;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.FeaturePlugins.Plinko.Slots;
using Solrivex.FeaturePlugins.Plinko.UI;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Solrivex.Network.Api.Plinko;

namespace Solrivex.FeaturePlugins.Plinko
{
    public class PlinkoFeature : FeatureBase
    {
        public const string ItemsResourcePath = "Features/PlinGo/PlinGoItems.zip";

        public override string Name => PlinkoConstants.FeatureName;
        public override string ResourceBundleName => PlinkoConstants.DownloadableBundleName;

        public override void RegisterServices(ContainerBuilder builder)
        {
            // Calling the base first keeps whatever FeatureBase registers alongside the Plinko
            // types.
            base.RegisterServices(builder);
            // InstancePerLifetimeScope gives one shared instance per Autofac lifetime scope, so
            // the API service, service, client events and resource loader share state within a
            // scope. The four types registered below without a lifetime use Autofac's default, a
            // new instance per resolve.
            builder.RegisterType<PlinkoApiService>().InstancePerLifetimeScope();
            builder.RegisterType<PlinkoService>().As<IPlinkoService>().InstancePerLifetimeScope();
            builder.RegisterType<PlinkoClientEvents>().As<IPlinkoClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<PlinkoResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<PlinkoPurchaseSuccessHandler>();
            builder.RegisterType<PlinkoInboxCountConfiguration>();
            builder.RegisterType<PlinkoInboxRewardUrlGetter>();
            builder.RegisterType<PlinkoInboxRewardViewConfiguration>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            return clientProperties.Get(PlinkoConstants.ClientProperties.Enabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(PlinkoConstants.DownloadableBundleName);
        }

        public override string PurchaseCurrency => PlinkoConstants.CurrencyType;

        /// <summary>
        /// A new list is built on each read, so callers that change it do not affect later reads.
        /// </summary>
        public override List<Type> InAppActionConfigurations => new List<Type>
        {
            typeof(OpenPlinkoActionConfiguration),
        };

        /// <summary>
        /// Refreshing this feature names it by Name and reruns InitOperationType, with the Relogin
        /// option from RefreshTargetConfig.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        public override Type InitOperationType => typeof(InitPlinkoOperation);

        public override Type ScrollPluginType => typeof(PlinkoPlugin);

        public override Type MultiFeatureBannerChildPluginType => typeof(PlinkoPlugin);

        public override Type HrrScrollPluginType => typeof(HrrPlinkoPlugin);

        /// <summary>
        /// Maps the server error code E_PLINKO_MISS_CONFIGURATION to
        /// PlinkoMissConfigurationException. A fresh list is returned on each read.
        /// </summary>
        public override List<Tuple<string, Type>> KnownServerErrors => new List<Tuple<string, Type>>
        {
            new Tuple<string, Type>("E_PLINKO_MISS_CONFIGURATION", typeof(PlinkoMissConfigurationException)),
        };

        /// <summary>
        /// Backing field for the lazily built config below. It stays null until the first read of
        /// GameCompositeChildConfig.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;
        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // Built on first read and reused afterwards. The registration lambda calls
                // IsEnabled and IsResourcesReady each time it is evaluated, so it reflects current
                // property and bundle state, not the state when the config was created.
                if (_gameCompositeChildConfig == null)
                {
                    // RootViewFinder takes the view of the controller's GameController child as
                    // the root for the slot panel.
                    _gameCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(typeof(PlinkoSlotPanelController), false,
                            (clientProperties, downloadableManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadableManager)),
                        RootViewFinder = (controller) =>
                            controller.GetChild<GameController>().View,
                    };
                }
                return _gameCompositeChildConfig;
            }
        }

        public override Type InboxCountConfiguration => typeof(PlinkoInboxCountConfiguration);

        public override Type PaymentSuccessHandler => typeof(PlinkoPurchaseSuccessHandler);

        public override List<string> AmountParameterNames => new List<string>
        {
            PlinkoConstants.AmountParameterName
        };

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Ties the scene loader for items of type CurrencyType to the zip at
            // ItemsResourcePath.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType(PlinkoConstants.CurrencyType), ItemsResourcePath);
        }

        public override string ServerName => PlinkoConstants.ServerName;

        public override string ForceInitActionName => PlinkoConstants.Actions.ForceInit;

        /// <summary>
        /// A get-only auto property initializer, so this config object is created once per
        /// PlinkoFeature and returned on every read.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
        {
            FeatureCurrencyType = PlinkoConstants.CurrencyType,
            UpdateOperation = typeof(InitPlinkoOperation)
        };

        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig
        {
            FeatureExtraType = PlinkoConstants.CurrencyType,
            UpdateOperation = typeof(InitPlinkoOperation)
        };

        /// <summary>
        /// A banner of type open_plinko opens the flow named by Actions.Popup.
        /// </summary>
        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } = new List<FeatureBannerConfiguration>
        {
            new FeatureBannerConfiguration
            {
                BannerType = PlinkoConstants.InAppActions.OpenPlinko,
                OpenActionFlowDescription = PlinkoConstants.Actions.Popup,
            }
        };

        /// <summary>
        /// Clicking a Plinko inbox reward starts PlinkoPopupOperation, with
        /// PlinkoInboxRewardViewConfiguration describing the item view.
        /// </summary>
        public override InboxRewardConfiguration InboxRewardConfiguration { get; } = new InboxRewardConfiguration
        {
            ItemViewConfiguration = typeof(PlinkoInboxRewardViewConfiguration),
            FeatureType = typeof(PlinkoFeature),
            ClickOperationType = typeof(PlinkoPopupOperation),
        };
    }
}
