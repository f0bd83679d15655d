/*
 * Connects the Dice feature to the feature system by overriding FeatureBase members. It registers
 * the feature's services with Autofac, turns the feature on from a client property, and checks
 * readiness against the downloadable bundle. It also names the types the framework uses for
 * initialization, scroll and banner plugins, payment success handling and in-app actions. The dice
 * and booster purchase types are declared together as currencies, purchase extras, compensation
 * currencies and scene loader item keys, and all of these updates run InitDiceOperation. The slot
 * panel's composite child config is built on first read and then reused.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.InApps;
using Solrivex.FeaturePlugins.Dice.Initialization;
using Solrivex.FeaturePlugins.Dice.Lobby.Banner;
using Solrivex.FeaturePlugins.Dice.Services;
using Solrivex.FeaturePlugins.Dice.Slots;
using Solrivex.FeaturePlugins.Dice.UI.Tutorial;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Icedice;
using Solrivex.Common.Controllers;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.Dice
{
    public class DiceFeature : FeatureBase
    {
        /// <summary>
        /// Both item types in RegisterDefaultLoaders load from this one archive.
        /// </summary>
        public const string ItemsResourcePath = "Features/Dice/DiceItems.zip";

        /// <summary>
        /// Stays null until GameCompositeChildConfig is first read, then holds the cached config.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;
        /// <summary>
        /// Holds the same value as DiceConstants.FeatureName but is a separate literal, so changing
        /// one does not change the other; RefreshConfig passes this Name.
        /// </summary>
        public override string Name => "Dice";
        public override string ResourceBundleName => DiceConstants.DownloadableBundleName;
        public override string ResourcePatchClientProperty => DiceConstants.ClientProperties.PatchResourceUrl;

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            // InstancePerLifetimeScope gives one manager per lifetime scope, so controllers
            // resolved in the same scope share it and its EndFeature event.
            builder.RegisterType<DiceManager>()
                .As<IDiceManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<DiceClientEvents>()
                .As<IDiceClientEvents>()
                .InstancePerLifetimeScope();

            // Registered only as its concrete type, so consumers must depend on IcediceApiService
            // itself rather than on an interface.
            builder.RegisterType<IcediceApiService>()
                .InstancePerLifetimeScope();

            // These two have no lifetime modifier, which in Autofac means a new instance on every
            // resolve.
            builder.RegisterType<DiceSuccessHandler>();

            builder.RegisterType<DiceTutorialController>()
                .As<IDiceTutorialController>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // Returns false when the property is absent, so the feature stays off unless it is
            // explicitly enabled.
            return clientProperties.Get(DiceConstants.ClientProperties.Enabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(DiceConstants.DownloadableBundleName);
        }

        public override Type InitOperationType => typeof(InitDiceOperation);
        public override Type ScrollPluginType => typeof(DicePlugin);
        public override Type MultiFeatureBannerChildPluginType => typeof(DicePlugin);
        public override string PurchaseCurrency => DiceConstants.DicePurchaseType;
        /// <summary>
        /// Each read builds a new list, so changes a caller makes to the returned list are not
        /// kept.
        /// </summary>
        public override List<string> AdditionalPurchaseCurrencies => new List<string> {DiceConstants.BoosterPurchaseType};
        public override List<string> AmountParameterNames => new List<string> {DiceConstants.AmountParameterName};
        public override Type PaymentSuccessHandler => typeof(DiceSuccessHandler);
        /// <summary>
        /// Also built on every read; a refresh reruns InitDiceOperation with the Relogin option.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // Builds the config on first access only; later reads return the same object and
                // its delegates.
                if (_gameCompositeChildConfig == null)
                {
                    // The registration predicate checks enablement and resource readiness each
                    // time it is invoked, using the properties and resource manager passed in at
                    // that moment.
                    var compositeChildConfig = new CompositeChildConfig()
                    {
                        Registration =
                            new CompositeChildRegistration(typeof(DiceSlotPanelController), false,
                                (clientProperties, downloadableManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadableManager))
                    };

                    // Locates the GameController child of the composite and returns its View as
                    // the root for the slot panel.
                    compositeChildConfig.RootViewFinder = (ICompositeController controller) =>
                    {
                        return controller.GetChild<GameController>().View;
                    };

                    _gameCompositeChildConfig = compositeChildConfig;
                }

                return _gameCompositeChildConfig;
            }
        }

        public override bool SuccessPurchaseViewCollectibleMode => true;
        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);
            // Dice and booster item keys share the same naming-convention loader path.
            SceneLoaderKey itemKey = SceneLoaderKey.ByItemType(DiceConstants.DicePurchaseType);
            config.ConfigureNamingConventionLoader(itemKey, ItemsResourcePath);
            SceneLoaderKey additionalItemKey = SceneLoaderKey.ByItemType(DiceConstants.BoosterPurchaseType);
            config.ConfigureNamingConventionLoader(additionalItemKey, ItemsResourcePath);
        }
        public override string ServerName => DiceConstants.ServerName;

        /// <summary>
        /// These auto-property initializers run once per feature instance, so the same lists are
        /// returned on every read.
        /// </summary>
        public override List<Type> InAppActionConfigurations { get; } = new List<Type>()
            {typeof(OpenDiceConfiguration)};

        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } =
            new List<FeatureBannerConfiguration>()
            {
                new FeatureBannerConfiguration()
                {
                    // A banner of type "open_dice" starts the "dice.popup" action flow.
                    BannerType = DiceConstants.InAppActions.OpenInapp, OpenActionFlowDescription = DiceConstants.Actions.Popup
                }
            };

        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig()
        {
            FeatureCurrencyType = DiceConstants.DicePurchaseType,
            AdditionalCurrencyTypes = new List<string>() {DiceConstants.BoosterPurchaseType},
            UpdateOperation = typeof(InitDiceOperation)
        };

        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig()
        {
            FeatureExtraType = DiceConstants.DicePurchaseType,
            AdditionalExtraTypes = new List<string>() {DiceConstants.BoosterPurchaseType},
            UpdateOperation = typeof(InitDiceOperation)
        };
    }
}
