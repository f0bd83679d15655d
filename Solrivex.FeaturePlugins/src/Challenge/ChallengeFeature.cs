/*
 * Registers the challenges feature with the host feature system: its names, init and refresh
 * settings, inbox hooks, slot footer, scene loaders and the game panel. Slot integration takes two
 * steps: GetSlotComponentProviders tells each game to ask for
 * IChallengeStateMachineListenerProvider, and GetSlotReusableComponents supplies the factory that
 * builds the concrete provider from the game's ServiceContainer. The inbox and footer properties
 * name their view, controller and operation types, and RegisterServices puts most of those types
 * into the Autofac container. The game panel configuration is built on first read, cached, and
 * shown only when IsEnabled returns true.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Challenge.Initialization;
using Solrivex.FeaturePlugins.Challenge.UI;
using Solrivex.Machines;
using Pulse;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using Solrivex.Features.Challenges.ClientEvents;
using Solrivex.Features.Challenges.Network;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Challenges.UI;
using Solrivex.FeaturePlugins.Challenge.Inbox;

namespace Solrivex.FeaturePlugins.Challenge
{
    /// <summary>
    /// Feature plug-in for slot challenges: services, slot listeners, toast footer, inbox scenes
    /// and the game panel.
    /// </summary>
    public class ChallengeFeature : FeatureBase
    {
        public override string Name => "Challenges";

        /// <summary>
        /// A new config is built on each read, keyed by Name and InitOperationType with
        /// RefreshTargetConfig.Relogin as its third argument.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        /// <summary>
        /// A new instance is built on each read. The view configuration and popup operation it
        /// names are registered in RegisterServices, so they can be built by type.
        /// </summary>
        public override InboxRewardConfiguration InboxRewardConfiguration => new InboxRewardConfiguration
        {
            ItemViewConfiguration = typeof(ChallengeInboxRewardViewConfiguration),
            ClickOperationType = typeof(ChallengeShowPopupOperation),
            FeatureType = typeof(ChallengeFeature)
        };

        /// <summary>
        /// Every game asks for the listener provider; the concrete provider comes from
        /// GetSlotReusableComponents.
        /// </summary>
        public override List<Type> GetSlotComponentProviders(string gameId)
        {
            // gameId is ignored here, so every game gets the same one-entry list.
            return new List<Type>() { typeof(IChallengeStateMachineListenerProvider) };
        }

        /// <summary>
        /// Each tuple pairs the requested service type with a factory that receives the game's
        /// ServiceContainer. Its type must match the one returned by GetSlotComponentProviders. For
        /// example, gameId "161" yields Game161ChallengesStateMachineListenerProvider, while "42"
        /// yields ChallengeStateMachineListenerProvider.
        /// </summary>
        public override List<Tuple<Type, Func<ServiceContainer, object>>> GetSlotReusableComponents(string gameId)
        {
            // Game "161" gets its own listener provider; all other games share the default one.
            if (gameId == "161")
            {
                // The match is an exact string comparison, so "0161" or " 161" falls through to
                // the default provider.
                return new List<Tuple<Type, Func<ServiceContainer, object>>>
                {
                    new Tuple<Type, Func<ServiceContainer, object>>
                    (
                        typeof(IChallengeStateMachineListenerProvider),
                        c => new Game161ChallengesStateMachineListenerProvider(c)
                    )
                };
            }

            return new List<Tuple<Type, Func<ServiceContainer, object>>>
            {
                new Tuple<Type, Func<ServiceContainer, object>>
                (
                    typeof(IChallengeStateMachineListenerProvider),
                    c => new ChallengeStateMachineListenerProvider(c)
                )
            };
        }

        /// <summary>
        /// The same check is the only gate on the game panel below.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // Unlike the campaign feature, this defaults to enabled when the property is absent.
            return clientProperties.Get<bool>("features.challenges.enabled", true);
        }

        /// <summary>
        /// The view and controller types are registered as externally owned in RegisterServices.
        /// </summary>
        public override SlotFooterControllerConfiguration SlotFooterControllers => new SlotFooterControllerConfiguration
        {
            ViewType = typeof(ToastChallengesView),
            ControllerType = typeof(ChallengesSlotController),
            ControllerBaseType = typeof(IChallengesSlotController)
        };

        /// <summary>
        /// ChallengeInboxCountConfiguration is registered in RegisterServices, so it can be
        /// resolved from this type.
        /// </summary>
        public override Type InboxCountConfiguration => typeof(ChallengeInboxCountConfiguration);

        public override Type InboxCollectiblesSource => typeof(ChallengesCollectibleSource);

        /// <summary>
        /// Base registrations run first. In Autofac a later registration for the same service wins,
        /// so the mappings below replace any base default for those interfaces.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            // Services are scoped per lifetime scope so one instance is shared within a scope.
            base.RegisterServices(builder);

            builder.RegisterType<ChallengeService>().As<IChallengeService>().InstancePerLifetimeScope();
            // This type is registered only as itself, so consumers must depend on the concrete
            // class.
            builder.RegisterType<ChallengeResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<ChallengeManager>().As<IChallengeManager>().InstancePerLifetimeScope();
            builder.RegisterType<ChallengeClientEvents>().As<IChallengeClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<TreasureBoxManager>().As<ITreasureBox>().InstancePerLifetimeScope();
            builder.RegisterType<TreasurePlaceVisibilityChecker>().As<ITreasurePlaceVisibilityChecker>().InstancePerLifetimeScope();
            builder.RegisterType<TaskNavigator>().As<ITaskNavigator>().InstancePerLifetimeScope();

            // These have no lifetime modifier, so Autofac uses its default and builds a new
            // instance for each resolve.
            builder.RegisterType<ChallengeInboxCountConfiguration>();
            builder.RegisterType<ChallengeInboxRewardUrlGetter>();
            builder.RegisterType<ChallengeInboxRewardViewConfiguration>();

            // Externally owned: the container does not dispose these; their owners must.
            builder.RegisterType<ChallengeShowPopupOperation>().ExternallyOwned();
            builder.RegisterType<ToastChallengesView>().ExternallyOwned();
            builder.RegisterType<ChallengesSlotController>().ExternallyOwned();
        }

        /// <summary>
        /// RefreshConfig also reads this value.
        /// </summary>
        public override Type InitOperationType => typeof(InitChallengesOperation);


        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Base loaders are configured first, then the two challenge entries are added.
            base.RegisterDefaultLoaders(config);

            // Maps the single inbox compensation scene to its challenge view and scene file, one
            // entry for challenge rewards and one for task rewards.
            config.ConfigureDisplayTypeLoader(DisplayTypeLoaderKey.BySceneAndDisplayTypes("compensation.singleInbox", "challenge_reward"),
                new DisplayTypeLoaderConfig(typeof(ChallengeCompleteInbox), "sceneChallengeCompleteInbox.scene"));

            // This key differs from the one above only in its display type.
            config.ConfigureDisplayTypeLoader(DisplayTypeLoaderKey.BySceneAndDisplayTypes("compensation.singleInbox", "challenge_task_reward"),
                new DisplayTypeLoaderConfig(typeof(ChallengeTaskCompleteInbox), "sceneTaskCompleteInbox.scene"));
        }

        public override string ServerName => "CHALLENGES";

        public override string ForceInitActionName => "challenges.forceInit";

        /// <summary>
        /// Holds the panel configuration; it stays null until the first read of
        /// GameCompositeChildConfig.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;

        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // Built once and cached; the panel depends only on the enabled flag, with no
                // resource check.
                if (_gameCompositeChildConfig == null)
                {
                    // The registration predicate ignores the downloadable manager argument.
                    // RootViewFinder uses the view of the controller's GameController child as the
                    // panel's root.
                    _gameCompositeChildConfig = new CompositeChildConfig
                    {
                        FeatureName = Name,
                        Registration = new CompositeChildRegistration(
                            typeof(ChallengePanelController),
                            false,
                            (clientProperties, downloadadbleManager) =>
                                                    IsEnabled(clientProperties)),
                        RootViewFinder = (controller) => controller.GetChild<GameController>().View
                    };
                }

                // Every read after the first returns this same cached instance.
                return _gameCompositeChildConfig;
            }
        }
    }
}
