/*
 * Registers the Lucky Clover Chase feature with the feature system. It adds the feature's services
 * to an Autofac container and turns the feature on only when a client property is set and the
 * "CloverChase" bundle is downloaded. It also supplies the types used for start-up, inbox rewards
 * and a panel attached to the game controller's view. The panel registration reuses the same
 * enabled-and-ready test. Slot components are supplied only for game id "10100"; every other game
 * gets null.
 */
using System.Collections.Generic;
using System;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Pulse;
using Pulse.Scene;
using Solrivex.FeaturePlugins.CloverChase.Initialization;
using Solrivex.FeaturePlugins.CloverChase.Inbox;
using Solrivex.FeaturePlugins.CloverChase.Slots;
using Solrivex.FeaturePlugins.CloverChase.UI;
using Solrivex.Network.Api.LuckyCloverChase;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.FeaturePlugins.CloverChase.ClientEvents;

namespace Solrivex.FeaturePlugins.CloverChase
{
    public class CloverChaseFeature : FeatureBase
    {
        public override string Name => "LuckyCloverChase";

        public override Type ScrollPluginType => typeof(CloverChasePlugin);

        public override Type MultiFeatureBannerChildPluginType => typeof(CloverChasePlugin);

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            builder.RegisterType<CloverChaseInboxCountConfiguration>();
            builder.RegisterType<CloverChaseInboxRewardUrlGetter>();
            builder.RegisterType<CloverChaseInboxRewardViewConfiguration>();
            // One API service per lifetime scope, shared by everything resolved within that scope.
            builder.RegisterType<LuckyCloverChaseApiService>().InstancePerLifetimeScope();
            // A single CloverChaseService instance in each scope serves as both
            // ICloverChaseService and IReloginListener, so relogin handling acts on the same state
            // object that the popups and operations read.
            builder.RegisterType<CloverChaseService>().As<ICloverChaseService>().As<IReloginListener>().InstancePerLifetimeScope();
            // With no lifetime given, Autofac's default applies and each resolve creates a new
            // client-events object.
            builder.RegisterType<CloverChaseClientEvents>().As<ICloverChaseClientEvents>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // The feature stays off when the property is absent.
            return clientProperties.Get("features.luckyCloverChase.enabled", false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady("CloverChase");
        }
        
        public override Type InitOperationType => typeof(InitCloverChaseOperation);

        private CompositeChildConfig _gameCompositeChildConfig;

        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // The config is built on first access and cached. Its predicate calls IsEnabled
                // and IsResourcesReady each time it is evaluated, so it tracks the current
                // properties and bundle state rather than the values seen when the config was
                // built.
                if (_gameCompositeChildConfig == null)
                {
                    _gameCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(
                            typeof(CloverChasePanelController),
                            false,
                            (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                        RootViewFinder = controller => controller.GetChild<GameController>().View
                    };
                }

                return _gameCompositeChildConfig;
            }
        }

        public override InboxRewardConfiguration InboxRewardConfiguration
        {
            get
            {
                // Unlike GameCompositeChildConfig, a new configuration object is built on every
                // get.
                return new InboxRewardConfiguration
                {
                    ItemViewConfiguration = typeof(CloverChaseInboxRewardViewConfiguration),
                    FeatureType = typeof(CloverChaseFeature),
                    ClickOperationType = typeof(ColverChaseWithoutTokenInfoPopup),
                };
            }
        }

        public override Type InboxCountConfiguration => typeof(CloverChaseInboxCountConfiguration);

        public override List<Type> GetSlotComponentProviders(string gameId)
        {
            if (gameId == "10100")
            {
                return new List<Type>
                {
                    typeof(Game10100EndCloverActionProvider)
                };
            }

            // Callers receive null, not an empty list, for any game other than "10100".
            return null;
        }

        public override List<Tuple<Type, Func<ServiceContainer, object>>> GetSlotReusableComponents(string gameId)
        {
            if (gameId == "10100")
            {
                return new List<Tuple<Type, Func<ServiceContainer, object>>>
                {
                    new Tuple<Type, Func<ServiceContainer, object>>(typeof(Game10100EndCloverActionProvider), c => new Game10100EndCloverActionProvider(c))
                };
            }

            return null;
        }
        
        public override string ServerName => "LUCKY_CLOVER_CHASE";
        public override string ForceInitActionName => "cloverChase.forceInit";
        public override FlowActionDescription CrmInfoAction { get; } = new FlowActionDescription("clover_chase_info");
    }
}
