/*
 * Describes the SpinnerWinner feature to the feature system. It registers the feature's services,
 * action configurations, interceptors and inbox types in the Autofac container. It gates the
 * feature on a client property and on bundle readiness, and maps collectible item scenes to files
 * inside one popup archive. The other overrides hand back types for the framework to use: the init
 * operation, plugins, inbox configurations, in-app actions and flow interceptors. The in-game slot
 * panel registration combines the same enabled and resources-ready checks in its predicate.
 */
using Autofac;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.FeaturePlugins.SpinnerWinner.Actions;
using Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents;
using Solrivex.FeaturePlugins.SpinnerWinner.Inbox;
using Solrivex.FeaturePlugins.SpinnerWinner.Inapps;
using Solrivex.FeaturePlugins.SpinnerWinner.Initialization;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;
using Solrivex.FeaturePlugins.SpinnerWinner.UI;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Solrivex.Network.Api.SpinnerWinner;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SpinnerWinner
{
    public class SpinnerWinnerFeature : FeatureBase
    {
        /// <summary>
        /// All three collectible item scene loaders read from this one archive.
        /// </summary>
        private const string ResourcePath = "Popups/SweepstakesV2Popups.zip";
        
        public override string Name => SpinnerWinnerConstants.FeatureName;
        public override string ResourceBundleName => SpinnerWinnerConstants.BundleName;
        
        public override void RegisterServices(ContainerBuilder builder)
        {
            // These four types get one instance per lifetime scope, so everything resolved in the
            // same scope shares them. The registrations without a lifetime call get Autofac's
            // default of a new instance on each resolve.
            builder.RegisterType<SpinnerWinnerApiService>()
                .InstancePerLifetimeScope();
            builder.RegisterType<SpinnerWinnerService>()
                .As<ISpinnerWinnerService>()
                .InstancePerLifetimeScope();
            builder.RegisterType<SpinnerWinnerClientEvents>()
                .As<ISpinnerWinnerClientEvents>()
                .InstancePerLifetimeScope();
            builder.RegisterType<SpinnerWinnerResourceLoader>()
                .InstancePerLifetimeScope();
            
            builder.RegisterType<OpenSpinnerWinnerActionConfiguration>();
            builder.RegisterType<LoginRewardRecoveryInterceptor>();
            builder.RegisterType<BackToLobbyRewardRecoveryInterceptor>();
            
            // Inbox
            builder.RegisterType<SpinnerWinnerInboxCountConfiguration>();
            builder.RegisterType<SpinnerWinnerInboxRewardUrlGetter>();
            builder.RegisterType<SpinnerWinnerInboxRewardViewConfiguration>();
        }
        
        public override bool IsEnabled(IClientProperties clientProperties)
        {
            return clientProperties.Get(SpinnerWinnerConstants.ClientProperties.Enabled, false);
        }
        
        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(SpinnerWinnerConstants.BundleName);
        }

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            config.RegisterSceneTypeSuffix(SpinnerWinnerConstants.SceneTypes.CollectibleItem, "spinner_winner");

            // General rule: the scene file name is the item type plus ".scene", so an item type X
            // loads X.scene from ResourcePath.
            config.ConfigureSceneNameGeneratorLoader(SceneLoaderKey.BySceneType(SpinnerWinnerConstants.SceneTypes.CollectibleItem),
                ResourcePath, (_, itemType) => itemType + ".scene");

            // Overrides the general rule for the XP booster. Its key uses the description but its
            // file uses the first label; the choose-free-spins entry below does the reverse.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes(SpinnerWinnerConstants.SceneTypes.CollectibleItem,
                    CurrencyType.XpBooster.GetDescription()),
                ResourcePath, (_, itemType) => CurrencyType.XpBooster.GetLabels()[0] + ".scene");
		    
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes(SpinnerWinnerConstants.SceneTypes.CollectibleItem,
                    CurrencyType.ChooseFreeSpins.GetLabels()[0]),
                ResourcePath, (_, itemType) => CurrencyType.ChooseFreeSpins.GetDescription() + ".scene");
        }
        
        public override System.Type InitOperationType => typeof(InitSpinnerWinnerOperation);
        public override System.Type ScrollPluginType => typeof(SpinnerWinnerPlugin);
        public override System.Type MultiFeatureBannerChildPluginType => typeof(SpinnerWinnerPlugin);

        /// <summary>
        /// Built anew on each read. It pairs the feature name and init operation with
        /// RefreshTargetConfig.Relogin.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(
            Name, InitOperationType, RefreshTargetConfig.Relogin
        );
        
        /// <summary>
        /// Backing field for GameCompositeChildConfig; it stays null until the first read.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;
        public override CompositeChildConfig GameCompositeChildConfig {
            get
            {
                // Built on first read and cached, so later reads return the same object. The
                // predicate rechecks IsEnabled and IsResourcesReady with the arguments it
                // receives. The root view is the View of the controller's GameController child.
                return _gameCompositeChildConfig ?? (_gameCompositeChildConfig = new CompositeChildConfig
                {
                    Registration = new CompositeChildRegistration(
                        typeof(SpinnerWinnerSlotPanelController), false,
                        (clientProperties, downloadadbleManager) =>
                            IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                    RootViewFinder = controller => controller.GetChild<GameController>().View,
                });
            }
        }

        /// <summary>
        /// Unlike GameCompositeChildConfig, this creates a new configuration on every read;
        /// clicking the inbox entry maps to SpinnerWinnerInfoOperation.
        /// </summary>
        public override InboxRewardConfiguration InboxRewardConfiguration => new InboxRewardConfiguration
        {
            ItemViewConfiguration = typeof(SpinnerWinnerInboxRewardViewConfiguration),
            ClickOperationType = typeof(SpinnerWinnerInfoOperation),
            FeatureType = typeof(SpinnerWinnerFeature)
        };
        
        public override System.Type InboxCountConfiguration => typeof(SpinnerWinnerInboxCountConfiguration);
        public override string ServerName => SpinnerWinnerConstants.ServerName;
        public override string ForceInitActionName => SpinnerWinnerConstants.Actions.ForceInit;
        /// <summary>
        /// These lists are created once per feature instance by their initializers and returned as
        /// the same mutable lists on every read.
        /// </summary>
        public override System.Collections.Generic.List<System.Type> InAppActionConfigurations { get; } = 
            new System.Collections.Generic.List<System.Type>() {
                typeof(OpenSpinnerWinnerActionConfiguration)
            };
        
        public override System.Collections.Generic.List<System.Type> FlowInterceptors { get; } = 
            new System.Collections.Generic.List<System.Type>() {
                typeof(LoginRewardRecoveryInterceptor),
                typeof(BackToLobbyRewardRecoveryInterceptor)
            };
    }
}
