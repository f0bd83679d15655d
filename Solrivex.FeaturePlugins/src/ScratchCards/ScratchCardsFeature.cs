/*
 * Plugs the scratch cards feature into the feature system by overriding FeatureBase members. It
 * registers its services in the Autofac container, reports enablement from a client property and
 * readiness from its downloadable bundle, and maps server error codes to exception types. It also
 * names the init operation, the plugin and payment handler types, the game composite child, the
 * default scene loader, the banner and the update configs. The refresh, compensation and purchase
 * configs all name InitScratchCardsOperation, so each of those updates reruns the same init
 * operation.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Triggers.Services;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.Exceptions;
using Solrivex.FeaturePlugins.ScratchCards.Initialization;
using Solrivex.FeaturePlugins.ScratchCards.InApps;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.FeaturePlugins.ScratchCards.Slots;
using Solrivex.FeaturePlugins.ScratchCards.UI.Banner;
using Solrivex.FeaturePlugins.ScratchCards.UI.Rewards;
using Solrivex.FeaturePlugins.ScratchCards.UI.Rounds;
using Solrivex.FeaturePlugins.ScratchCards.ViewFactory;
using Solrivex.Machines;
#pragma warning disable CS4014

namespace Solrivex.FeaturePlugins.ScratchCards
{
    public class ScratchCardsFeature : FeatureBase
    {
        /// <summary>
        /// ScratchCardsViewFactory loads card and icon scenes from FeatureItemsResourcePath and
        /// round map scenes from RoundsPath. RegisterDefaultLoaders binds ItemsResourcePath to the
        /// purchase item type.
        /// </summary>
        public const string FeatureItemsResourcePath = "Features/ScratchCards/ScratchCardFeatureItems.zip";
        public const string RoundsPath = "Features/ScratchCards/ScratchCard.zip";
        public const string ItemsResourcePath = "Features/ScratchCards/ScratchCardItems.zip";

        public override string Name => ScratchCardsConstants.FeatureName;
        public override string ResourceBundleName => ScratchCardsConstants.DownloadableBundleName;
        public override string ResourcePatchClientProperty => ScratchCardsConstants.ClientProperties.PatchResourceUrl;

        /// <summary>
        /// Cache for GameCompositeChildConfig, filled on the first read of that property.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;

        /// <summary>
        /// Calls the base first so its registrations stay in place. Types marked
        /// InstancePerLifetimeScope resolve to one instance per container scope.
        /// ScratchCardsApiService is registered only as itself, so it must be resolved by its
        /// concrete type. ScratchCardsSuccessHandler has no lifetime setting, so Autofac's default
        /// gives a new instance on each resolve; PaymentSuccessHandler names that type.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            
            builder.RegisterType<ScratchCardsManager>()
                .As<IScratchCardsManager>().InstancePerLifetimeScope();
            
            builder.RegisterType<ScratchCardsClientEvents>()
                .As<IScratchCardsClientEvents>().InstancePerLifetimeScope();
            
            builder.RegisterType<Network.Api.ScratchCards.ScratchCardsApiService>()
                .InstancePerLifetimeScope();
            
            builder.RegisterType<ScratchCardsViewFactory>()
                .As<IScratchCardsViewFactory>().InstancePerLifetimeScope();
            
            builder.RegisterType<ScratchCardsRewardPrizeAnimator>()
                .As<IScratchCardsRewardPrizeAnimator>().InstancePerLifetimeScope();
            
            builder.RegisterType<ScratchCardsSuccessHandler>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // Falls back to false when the property is missing.
            return clientProperties.Get(ScratchCardsConstants.ClientProperties.Enabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(ScratchCardsConstants.DownloadableBundleName);
        }

        public override string PurchaseCurrency => ScratchCardsConstants.PurchaseType;

        /// <summary>
        /// Pairs each server error code string with the exception type for that error; the getter
        /// builds a new list on every read.
        /// </summary>
        public override List<Tuple<string, Type>> KnownServerErrors
        {
            get => new List<Tuple<string, Type>>
            {
                new Tuple<string, Type>("E_CHALLENGE_NOT_STARTED", typeof(ScratchCardsChallengeNotStartedException)),
                new Tuple<string, Type>("E_CHALLENGE_ROUND_ALREADY_REWARDED", typeof(ScratchCardsChallengeRoundAlreadyRewardedException)),
                new Tuple<string, Type>("E_CHALLENGE_CURRENT_ROUND_NOT_COMPLETED", typeof(ScratchCardsChallengeCurrentRoundNotCompletedException)),
                new Tuple<string, Type>("E_CHALLENGE_REQUIRED_REWARD_COLLECT", typeof(ScratchCardsChallengeRequiredRewardCollectException)),
                new Tuple<string, Type>("E_NOT_ENOUGH_PICKS_ARE_AVAILABLE", typeof(ScratchCardsNotEnoughPicksAreAvailableException)),
            };
        }

        public override Type InitOperationType => typeof(InitScratchCardsOperation);

        public override Type ScrollPluginType => typeof(ScratchCardsPlugin);

        public override Type MultiFeatureBannerChildPluginType => typeof(ScratchCardsPlugin);

        public override Type PaymentSuccessHandler => typeof(ScratchCardsSuccessHandler);

        /// <summary>
        /// Builds a new config on each read, using the feature name, the init operation type and
        /// AllHints.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.AllHints);

        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // Lazy build: the first read creates the config and later reads return the same
                // object.
                if (_gameCompositeChildConfig == null)
                {
                    _gameCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(
                            typeof(ScratchCardsSlotPanelController), 
                            false, 
                            (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                        RootViewFinder = controller=> controller.GetChild<GameController>().View
                    };
                }
                return _gameCompositeChildConfig;
            }
        }

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Keeps the base loaders, then adds a naming-convention loader keyed by the
            // PurchaseType item type that loads from ItemsResourcePath.
            base.RegisterDefaultLoaders(config);

            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType(ScratchCardsConstants.PurchaseType), ItemsResourcePath);
        }

        public override string ServerName => ScratchCardsConstants.ServerName;
        
        public override string ExcludedCompensationItemFromDefaultByName => ScratchCardsConstants.BonusTypeName;

        public override List<Type> InAppActionConfigurations { get; } = new List<Type> {typeof(OpenScratchCardsActionConfiguration)};

        /// <summary>
        /// One banner whose type is the open-in-app action, opened through the HeadlineMap flow
        /// description.
        /// </summary>
        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } = new List<FeatureBannerConfiguration>
        {
            new FeatureBannerConfiguration {BannerType = ScratchCardsConstants.InAppActions.OpenInapp, OpenActionFlowDescription = ScratchCardsConstants.Actions.HeadlineMap}
        };

        /// <summary>
        /// Created once per feature instance, unlike the getter-based configs above; a compensation
        /// in the PurchaseType currency triggers InitScratchCardsOperation.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
            {
                FeatureCurrencyType = ScratchCardsConstants.PurchaseType,
                UpdateOperation = typeof(InitScratchCardsOperation)
            };

        /// <summary>
        /// A purchase whose extra type is PurchaseType triggers the same init operation.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig
        {
            FeatureExtraType = ScratchCardsConstants.PurchaseType,
            UpdateOperation = typeof(InitScratchCardsOperation)
        };
    }
}
