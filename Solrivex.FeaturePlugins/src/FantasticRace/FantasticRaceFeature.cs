/*
 * Plugs the race feature into the feature system by overriding FeatureBase members. It registers
 * its services with Autofac and turns itself on from a client property that defaults to false. It
 * reports whether its download bundle is ready and names one init operation, which it reuses for
 * relogin refresh, compensation updates and purchase updates. It adds panel controllers to the
 * game and lobby composites only when the feature is enabled and the bundle is ready. It also
 * supplies the inbox, banner, in-app action, payment handler and scene-loader settings that route
 * purchased items to their resource archive.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Shared.Utils;
using Solrivex.Common.View;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Fanrace;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Slots;
using Solrivex.FeaturePlugins.FantasticRace.Inapps;
using Solrivex.FeaturePlugins.FantasticRace.Initialization;
using Solrivex.FeaturePlugins.FantasticRace.Inbox;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.FeaturePlugins.FantasticRace.UI;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.FantasticRace
{
    public class FantasticRaceFeature : FeatureBase
    {
        public const string ItemsResourcePath = "Features/FantasticRace/FantasticRaceItems.zip";

        public override string Name => FantasticRaceConstants.FeatureName;
        public override string ResourceBundleName => FantasticRaceConstants.DownloadableBundleName;
        public override string ResourcePatchClientProperty => FantasticRaceConstants.ClientProperties.PatchResourceUrl;

        public override string PurchaseCurrency => FantasticRaceConstants.PurchaseType;

        /// <summary>
        /// The base registrations run first. Under Autofac's default of last registration wins, the
        /// registrations below take precedence for any service that the base also registers.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            // With InstancePerLifetimeScope, each Autofac lifetime scope gets one shared instance
            // of the API service, the manager and the client events, so state in them is shared
            // within that scope.
            builder.RegisterType<FanraceApiService>().InstancePerLifetimeScope();
            builder.RegisterType<FantasticRaceManager>().As<IFantasticRaceManager>().InstancePerLifetimeScope();
            builder.RegisterType<FantasticRaceClientEvents>().As<IFantasticRaceClientEvents>().InstancePerLifetimeScope();
            // No lifetime is given, so Autofac's default applies and each resolve creates a new
            // controller.
            builder.RegisterType<FantasticRaceInboxGiftController>();
        }

        /// <summary>
        /// A missing property yields false, so the feature is off unless the property is set
        /// explicitly.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties)
        {
            return clientProperties.Get(FantasticRaceConstants.ClientProperties.Enabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(FantasticRaceConstants.DownloadableBundleName);
        }

        public override Type InitOperationType => typeof(InitFantasticRaceOperation);

        public override Type InboxCountConfiguration => typeof(FantasticRaceInboxCountConfiguration);

        /// <summary>
        /// Builds a new config on every read. It pairs the feature name with the same init
        /// operation that is used elsewhere, under the Relogin refresh kind.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType,
            RefreshTargetConfig.Relogin);

        /// <summary>
        /// Both composite configs are created on first access and cached in these fields, so later
        /// reads return the same instance. Their registration predicates run later against whatever
        /// client properties and resource manager are passed in, so the panel appears only when
        /// IsEnabled and IsResourcesReady both hold at that time.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;
        public override CompositeChildConfig GameCompositeChildConfig => _gameCompositeChildConfig ?? (
                                                                   _gameCompositeChildConfig = new CompositeChildConfig
                                                                   {
                                                                       Registration = new CompositeChildRegistration(
                                                                           typeof(FantasticRaceSlotPanelController),
                                                                           false,
                                                                           (clientProperties, downloadadbleManager) =>
                                                                               IsEnabled(clientProperties)
                                                                               && IsResourcesReady(
                                                                                   downloadadbleManager)),
                                                                       RootViewFinder = (controller) =>
                                                                       {
                                                                           // The slot panel's root view is the GameController
                                                                           // child's view, not a view of the panel itself.
                                                                           var gameController = controller
                                                                               .GetChild<GameController>();
                                                                           return gameController.View;
                                                                       }
                                                                   });

        private CompositeChildConfig _lobbyCompositeChildConfig;
        public override CompositeChildConfig LobbyCompositeChildConfig => _lobbyCompositeChildConfig ?? (
            _lobbyCompositeChildConfig = new CompositeChildConfig
            {
                Registration = new CompositeChildRegistration(
                    typeof(FantasticRaceLobbyPanelController),
                    false,
                    (clientProperties, downloadadbleManager) =>
                        IsEnabled(clientProperties)
                        && IsResourcesReady(
                            downloadadbleManager)),
                GetView = (controller) =>
                {
                    // Unlike the game panel, the lobby view comes from the lobby panel controller
                    // found among the children.
                    var lobbyController = controller
                        .GetChild<FantasticRaceLobbyPanelController>();
                    return lobbyController.View;
                }
            });

        /// <summary>
        /// The in-app action configuration handles the OpenFantasticRace action name.
        /// </summary>
        public override List<Type> InAppActionConfigurations { get; } = new List<Type>
        {
            typeof(OpenFantasticRaceActionConfiguration)
        };

        /// <summary>
        /// A banner whose type is OpenFantasticRace opens the Popup flow action.
        /// </summary>
        public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } =
            new List<FeatureBannerConfiguration>
            {
                new FeatureBannerConfiguration
                {
                    BannerType = FantasticRaceConstants.InAppActions.OpenFantasticRace,
                    OpenActionFlowDescription = FantasticRaceConstants.Actions.Popup
                }
            };

        public override Type PaymentSuccessHandler => typeof(FantasticRaceSuccessHandler);

        public override string ExcludedCompensationItemFromDefaultByName => FantasticRaceConstants.CompensationFeatureName;

        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration
        {
            ItemViewConfiguration = typeof(FantasticRaceInboxItemViewConfiguration),
            ItemControllerConfiguration = typeof(FantasticRaceInboxItemControllerConfiguration)
        };

        /// <summary>
        /// When a compensation arrives with the feature's currency type, which is the enum value's
        /// description text, the init operation runs again to reload state.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
        {
            FeatureCurrencyType = CurrencyType.FantasticRace.GetDescription(),
            UpdateOperation = typeof(InitFantasticRaceOperation)
        };

        /// <summary>
        /// A purchase carrying the PurchaseType extra also reruns the init operation.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } = new PurchaseUpdateConfig
        {
            FeatureExtraType = FantasticRaceConstants.PurchaseType,
            UpdateOperation = typeof(InitFantasticRaceOperation)
        };

        /// <summary>
        /// Items whose type is PurchaseType load their scenes by naming convention from the
        /// ItemsResourcePath archive.
        /// </summary>
        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);

            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType(FantasticRaceConstants.PurchaseType),
                ItemsResourcePath);
        }
    }
}
