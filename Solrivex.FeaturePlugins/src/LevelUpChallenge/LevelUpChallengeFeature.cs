/*
 * Declares the level-up challenge feature to the feature system. A client property switches it on,
 * and its resources are treated as always ready. It registers the inbox configuration and
 * controller types with Autofac and supplies lazily built child-controller configs for the game
 * and lobby screens, plus the inbox item and count configuration types. Both child configs reuse
 * IsEnabled and IsResourcesReady as their enable check, so turning the property off disables both
 * controllers.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Common.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.LevelUpChallenge.UI;
using Solrivex.Features.Tutorial;
using Solrivex.FeaturePlugins.LevelUpChallenge.Inbox;
using Solrivex.Machines;
using Solrivex.Machines.LevelUpChallenge;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.LevelUpChallenge
{
    public class LevelUpChallengeFeature : FeatureBase
    {
        private CompositeChildConfig _gameCompositeChildConfig;
        private CompositeChildConfig _lobbyCompositeChildConfig;

        public override string Name => "levelUpChallenge";
        public override string ResourceBundleName => "LevelUpChallenge";

        public override bool IsEnabled(IClientProperties clientProperties)
            => clientProperties.Get<bool>("features.levelUpChallenge.enabled", false);

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return true;
        }

        public override void RegisterServices(ContainerBuilder builder)
        {
            builder.RegisterType<LevelUpChallengeInboxItemViewConfiguration>();
            builder.RegisterType<LevelUpChallengeInboxItemControllerConfiguration>();
            builder.RegisterType<LevelUpChallengeInboxCountConfiguration>();
            // The completed-inbox controller is registered here so the item controller
            // configuration can resolve it with positional parameters.
            builder.RegisterType<LevelUpChallengeCompletedInboxController>();
        }

        public override Type InboxCountConfiguration => typeof(LevelUpChallengeInboxCountConfiguration);

        /// <summary>
        /// Built on first read and cached in the field, so later reads return the same config
        /// instance.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig => _gameCompositeChildConfig ?? (_gameCompositeChildConfig = 
            new CompositeChildConfig()
            { 
                Registration = new CompositeChildRegistration(typeof(LevelUpChallengeSlotController),
                    useParentView: false,
                    enableCheckFunc: (clientProperties, downloadadbleManager) => 
                        IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                RootViewFinder = (child) => child.GetChild<ITopPanelController>().GetView().FindById("levelUpChallengeHolder") 
                    ?? (child.GetChild<GameController>()).View
            });

        public override CompositeChildConfig LobbyCompositeChildConfig => _lobbyCompositeChildConfig ?? (_lobbyCompositeChildConfig =
            new CompositeChildConfig()
            {
                Registration = new CompositeChildRegistration(typeof(LevelUpChallengeLobbyController),
                    useParentView: false,
                    enableCheckFunc: (clientProperties, downloadadbleManager) =>
                        IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                RootViewFinder = (child) => child.GetChild<ITopPanelController>().GetView().FindById("levelUpChallengeHolder"),
                GetView = (child) => child.GetChild<LevelUpChallengeLobbyController>().View
            });

        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration
        {
            ItemViewConfiguration = typeof(LevelUpChallengeInboxItemViewConfiguration),
            ItemControllerConfiguration = typeof(LevelUpChallengeInboxItemControllerConfiguration)
        };
    }
}
