/*
 * Plugs the level map into the feature system. It registers the feature's services in the Autofac
 * container and gates the feature on one client property. It names the init operation that refresh
 * reruns, and adds flow-interaction rules for the reward and challenge-elapsed flows. It supplies
 * cached panel configs for the lobby and game composites. It maps level-popup scenes for boosters
 * and coins to one zip archive. The composite registrations call IsEnabled on the properties they
 * receive, so the same flag that reports the feature off also keeps the panel out.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;
using Solrivex.FeaturePlugins.LevelMap.Initialization;
using Solrivex.FeaturePlugins.LevelMap.Services;
using Solrivex.FeaturePlugins.LevelMap.UI;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.LevelMap;
using Pulse;
using Pulse.Scene;
using Solrivex.Shared.Utils;


namespace Solrivex.FeaturePlugins.LevelMap
{
    public class LevelMapFeature : FeatureBase
    {
        /// <summary>
        /// Each field is filled on the first read of its property, so every later read returns the
        /// same config object; nothing shown here clears them.
        /// </summary>
        private CompositeChildConfig _lobbyCompositeChildConfig;
        private CompositeChildConfig _gameCompositeChildConfig;

        public override string Name => "LevelMap";

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            builder.RegisterType<LevelMapApiService>().InstancePerLifetimeScope();
            // With InstancePerLifetimeScope, Autofac gives one LevelMapService per scope for both
            // interfaces, so code resolving either one shares the same object.
            builder.RegisterType<LevelMapService>().As<ILevelMapService>().As<IFeatureUnlockLevels>().InstancePerLifetimeScope();
            // The item factory is resolved both by its own type and as a tooltip factory, and
            // within a scope both resolve to one instance.
            builder.RegisterType<LevelMapItemFactory>().AsSelf().As<IFeatureTooltipFactory>().InstancePerLifetimeScope();
            // No lifetime is set, so Autofac's default applies and each resolve builds a new
            // client-events object.
            builder.RegisterType<LevelMapClientEvents>().As<ILevelMapClientEvents>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // An absent property counts as false, so the feature stays off unless the property is
            // set to true.
            return clientProperties.Get("features.levelMap.enabled", false);
        }

        public override Type InitOperationType => typeof(InitLevelMapOperation);

        public override void RegisterInteractionRules(IFlowInteractionRules interactionRules)
        {
            base.RegisterInteractionRules(interactionRules);
            interactionRules.AddRuleByOldFlowType(RulePriority.Medium, "levelMap.reward", FlowInteraction.Defer);
            // Rules for the challenge-elapsed flow: not started against link processing on restore,
            // deferred behind the inbox popup, and inserted otherwise.
            interactionRules.AddRuleByTwoFlowTypes(RulePriority.Medium, "levelMap.challengeElapsed", "ProcessLinksOnRestore", FlowInteraction.DontStart);
            interactionRules.AddRuleByTwoFlowTypes(RulePriority.Medium, "levelMap.challengeElapsed", "InboxPopup", FlowInteraction.Defer);
            interactionRules.AddRuleByNewFlowType(RulePriority.Medium, "levelMap.challengeElapsed", FlowInteraction.Insert, shouldDifferFromOld: false);
        }

        /// <summary>
        /// Built anew on each read; init is rerun on returning to the lobby and on relogin.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, new List<RefreshHint>
        {
            RefreshHint.BackToLobby,
            RefreshHint.Relogin
        });

        /// <summary>
        /// The registration's gate receives the client properties and reruns IsEnabled, so the
        /// panel is added only while the flag is true. GetView reads the view from the
        /// LevelMapPanelController child of the controller it is handed.
        /// </summary>
        public override CompositeChildConfig LobbyCompositeChildConfig => _lobbyCompositeChildConfig ?? (_lobbyCompositeChildConfig = new CompositeChildConfig
        {
            Registration = new CompositeChildRegistration(
                typeof(LevelMapPanelController),
                false,
                (c, _) => IsEnabled(c)),
            RootViewFinder = null,
            GetView = controller => controller.GetChild<LevelMapPanelController>().View,
        });

        /// <summary>
        /// Same panel type and gate as the lobby config, but no GetView is set here, so this config
        /// gives no way to fetch the panel's view.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig => _gameCompositeChildConfig ?? (_gameCompositeChildConfig = new CompositeChildConfig
        {
            Registration = new CompositeChildRegistration(
                typeof(LevelMapPanelController),
                false,
                (c, _) => IsEnabled(c)),
            RootViewFinder = null,
        });

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);

            // Each loader is keyed by scene type "level_popup" plus an item type and reads from
            // the same zip; here the scene name is the item type plus a suffix, so item type X
            // resolves to X_level_popup.scene.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("level_popup", CurrencyType.ContestBooster.GetDescription()),
                $"Features/LevelMap/LevelUpMapItems.zip",
                (sceneType, itemType) => $"{itemType}_level_popup.scene");

            // Experience boosters are registered under both their first label and their description, and both map
            // to a scene named after the first label.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("level_popup", CurrencyType.XpBooster.GetLabels()[0]),
                $"Features/LevelMap/LevelUpMapItems.zip",
                (sceneType, itemType) => $"{itemType}_level_popup.scene");

            // This generator ignores itemType and always uses the booster's first label, so the
            // description key loads the same scene file as the label key above.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("level_popup", CurrencyType.XpBooster.GetDescription()),
                $"Features/LevelMap/LevelUpMapItems.zip",
                (sceneType, itemType) => $"{CurrencyType.XpBooster.GetLabels()[0]}_level_popup.scene");

            // Coins use their description as the key, and that description becomes the scene name
            // prefix.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("level_popup", CurrencyType.Coins.GetDescription()),
                $"Features/LevelMap/LevelUpMapItems.zip",
                (sceneType, itemType) => $"{itemType}_level_popup.scene");
        }
    }
}
