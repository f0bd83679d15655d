/*
 * Declares the ChiliChase feature to the feature system. It names the plugin types for the scroll
 * and the multi-feature banner, and reads enablement from client properties. It declares resources
 * always ready, and gives the init operation and a relogin refresh config. It also describes the
 * in-game panel child and the inbox reward setup. RegisterServices adds the inbox types by their
 * concrete classes, which the inbox and init classes request directly.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.ChiliChase.UI;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.ChiliChase.Initialization;
using Solrivex.FeaturePlugins.ChiliChase.Inbox;
using Solrivex.Machines;
using Solrivex.Machines.ChiliChase;
using System;

namespace Solrivex.FeaturePlugins.ChiliChase
{
    public class ChiliChaseFeature: FeatureBase
    {
        /// <summary>
        /// Also used as the refresh target name in RefreshConfig.
        /// </summary>
        public override string Name => "ChiliChase";
        public override Type ScrollPluginType => typeof(ChiliChasePlugin);
        public override Type MultiFeatureBannerChildPluginType => typeof(ChiliChasePlugin);

        /// <summary>
        /// Built on first access to GameCompositeChildConfig and reused afterwards.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            // Registered by concrete type because ChiliChaseInboxCountConfiguration,
            // InitChiliChaseOperation and ChiliChaseInboxRewardViewConfiguration request these
            // concrete classes.
            builder.RegisterType<ChiliChaseInboxCountConfiguration>();
            builder.RegisterType<ChiliChaseInboxRewardUrlGetter>();
            builder.RegisterType<ChiliChaseInboxRewardViewConfiguration>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // When the property is absent, the default false keeps the feature off.
            return clientProperties.Get<bool>("features.chiliChase.enabled", false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            // Always true, so the panel's registration predicate depends only on IsEnabled.
            return true;
        }

        public override Type InitOperationType => typeof(InitChiliChaseOperation);

        /// <summary>
        /// A new config is built on each read and points refresh at InitChiliChaseOperation.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // The predicate is evaluated with whatever client properties and resource manager
                // the caller supplies at that time. The panel's root view is the View of the
                // controller's GameController child.
                if(_gameCompositeChildConfig == null)
                {
                    _gameCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(
                            typeof(ChiliChasePanelController),
                            false,
                            (clientProperties, downloadadbleManager) =>
                                                IsEnabled(clientProperties) &&
                                                IsResourcesReady(downloadadbleManager)),
                        RootViewFinder = (controller) => controller.GetChild<GameController>().View
                    };
                }

                return _gameCompositeChildConfig;
            }
        }

        /// <summary>
        /// A new configuration object is built on every read; clicking the inbox item runs
        /// ChiliChaseInfoOperation.
        /// </summary>
        public override InboxRewardConfiguration InboxRewardConfiguration => new InboxRewardConfiguration
        {
            ItemViewConfiguration = typeof(ChiliChaseInboxRewardViewConfiguration),
            ClickOperationType = typeof(ChiliChaseInfoOperation),
            FeatureType = typeof(ChiliChaseFeature)
        };

        public override Type InboxCountConfiguration => typeof(ChiliChaseInboxCountConfiguration);
    }
}
