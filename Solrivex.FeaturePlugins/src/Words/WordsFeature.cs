/*
 * Describes the Words feature to the feature system: the services it registers in Autofac, its
 * name, resource bundle and currency, and the configs that tie purchases, compensation, refresh,
 * in-app actions, banners, inbox, and the slot and lobby panels to Words types. The feature counts
 * as enabled when the client property features.words.enabled is true. The game and lobby panel
 * registrations carry a predicate that also requires the downloadable bundle to be ready.
 * InitWordsOperation is the type named for init, refresh, compensation and purchase updates.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.Inapps;
using Solrivex.FeaturePlugins.Words.Inbox;
using Solrivex.FeaturePlugins.Words.Initialization;
using Solrivex.FeaturePlugins.Words.Services;
using Solrivex.FeaturePlugins.Words.Slots;
using Solrivex.FeaturePlugins.Words.UI;
using Solrivex.Network.Api.Words;

namespace Solrivex.FeaturePlugins.Words
{
    public class WordsFeature : FeatureBase
    {
        /// <summary>
        /// Archive for the item scenes, used by the naming-convention loader set up in
        /// RegisterDefaultLoaders.
        /// </summary>
        public const string ItemsResourcePath = "Features/Words/WordsItems.zip";
        public override string Name => WordsConstants.FeatureName;

        public override string ResourceBundleName => WordsConstants.DownloadableBundleName;

        public override string PurchaseCurrency => WordsConstants.PaymentOptionType;

        /// <summary>
        /// WordsManager, WordsClientEvents and WordsApiService get one instance per lifetime scope,
        /// so everything resolved in that scope shares them. The other types are registered without
        /// a lifetime call, which in Autofac means a new instance per resolve.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            builder.RegisterType<WordsManager>().As<IWordsManager>().InstancePerLifetimeScope();
            builder.RegisterType<WordsClientEvents>().As<IWordsClientEvents>().InstancePerLifetimeScope(); ;
            // Registered only as its own type, so it has to be resolved as WordsApiService rather
            // than through an interface.
            builder.RegisterType<WordsApiService>().InstancePerLifetimeScope();

            builder.RegisterType<WordsPurchaseSuccessHandler>();

            builder.RegisterType<OpenWordsActionConfiguration>();

            builder.RegisterType<WordsInboxCountConfiguration>();
            builder.RegisterType<WordsInboxItemViewConfiguration>();
            builder.RegisterType<WordsInboxItemControllerConfiguration>();
            builder.RegisterType<WordsInboxDailyGiftController>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // The default of false keeps the feature off when the property is missing.
            return clientProperties.Get(WordsConstants.ClientProperties.Enabled, false);
        }
        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(WordsConstants.DownloadableBundleName);
        }

        public override Type InitOperationType => typeof(InitWordsOperation);

        public override Type PaymentSuccessHandler => typeof(WordsPurchaseSuccessHandler);

        /// <summary>
        /// Expression-bodied, so a new list is built on each read.
        /// </summary>
        public override List<string> AmountParameterNames => new List<string> { WordsConstants.AmountParameterName };

        /// <summary>
        /// Also rebuilt on each read; refresh names InitWordsOperation with
        /// RefreshTargetConfig.Relogin.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        /// <summary>
        /// Initialized once per feature instance, unlike the expression-bodied members above.
        /// </summary>
        public override List<Type> InAppActionConfigurations { get; } = new List<Type>
            {
                typeof(OpenWordsActionConfiguration)
            };

        /// <summary>
        /// A banner of type open_words opens the words.popup flow.
        /// </summary>
        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } = new List<FeatureBannerConfiguration>
            {
                new FeatureBannerConfiguration
                {
                    BannerType = WordsConstants.InAppActions.OpenInapp,
                    OpenActionFlowDescription = WordsConstants.Actions.HeadlineMap
                }
            };
        /// <summary>
        /// Both compensation here and the purchase update below key on words_hl_bags and rerun
        /// InitWordsOperation.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
        {
            FeatureCurrencyType = WordsConstants.PaymentOptionType,
            UpdateOperation = typeof(InitWordsOperation)
        };

        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig
        {
            FeatureExtraType = WordsConstants.PaymentOptionType,
            UpdateOperation = typeof(InitWordsOperation)
        };
        public override Type InboxCountConfiguration { get; } = typeof(WordsInboxCountConfiguration);

        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration
        {
            ItemViewConfiguration = typeof(WordsInboxItemViewConfiguration),
            ItemControllerConfiguration = typeof(WordsInboxItemControllerConfiguration)
        };

        /// <summary>
        /// Built on first read and cached in _gameCompositeChildConfig. The predicate calls
        /// IsEnabled and IsResourcesReady each time it runs, not when the config is cached.
        /// RootViewFinder returns the View of the controller's GameController child.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig => _gameCompositeChildConfig ?? (_gameCompositeChildConfig = new CompositeChildConfig
        {
            Registration = new CompositeChildRegistration(typeof(WordsSlotPanelController),
                false,
                (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)
                ),
            RootViewFinder = (controller) => controller.GetChild<Machines.GameController>().View
        });

        /// <summary>
        /// Cache behind GameCompositeChildConfig; it stays null until the first read.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig = null;

        /// <summary>
        /// Uses the same lazy caching as the game config but has no RootViewFinder; GetView fetches
        /// the view of the WordsLobbyPanelController child instead.
        /// </summary>
        public override CompositeChildConfig LobbyCompositeChildConfig => _lobbyCompositeChildConfig ?? (_lobbyCompositeChildConfig = new CompositeChildConfig
        {
            Registration = new CompositeChildRegistration(typeof(WordsLobbyPanelController),
                false,
                (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)
            ),
            RootViewFinder = null,
            GetView = (controller) => controller.GetChild<WordsLobbyPanelController>().View
        });

        private CompositeChildConfig _lobbyCompositeChildConfig = null;

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Items with purchase type words_hl_bags have their scenes loaded by naming convention
            // from WordsItems.zip.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType(WordsConstants.PurchaseType), ItemsResourcePath);
        }
    }
}
