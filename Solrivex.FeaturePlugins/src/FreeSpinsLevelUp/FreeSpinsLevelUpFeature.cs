/*
 * Registers this feature's services in an Autofac container and tells the feature system whether
 * it is on and which types to use. The enabled check reads a single client property, and the
 * lazily built game child config reuses that check. The same plugin type serves both the scroll
 * and the multi-feature banner slots, and the inbox configuration points at separate view and
 * controller configuration types.
 */
using System;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Levelupfs;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Initialization;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Inbox;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots.ShowingStrategy;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI.Banner;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.ClientEvents;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp
{
    public class FreeSpinsLevelUpFeature : FeatureBase
    {
        private CompositeChildConfig _gameCompositeChildConfig;

        public override string Name => FreeSpinsLevelUpConstants.FeatureName;

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            // InstancePerLifetimeScope gives one shared instance per lifetime scope. The API
            // service is registered only as its concrete type, while the others are resolved
            // through their interfaces.
            builder.RegisterType<LevelupfsApiService>().InstancePerLifetimeScope();
            builder.RegisterType<FreeSpinsLevelUpManager>().As<IFreeSpinsLevelUpManager>().InstancePerLifetimeScope();
            builder.RegisterType<FreeSpinsLevelUpClientEvents>().As<IFreeSpinsLevelUpClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<FreeSpinsLevelUpResourceLoader>().As<IFreeSpinsLevelUpResourceLoader>().InstancePerLifetimeScope();
            builder.RegisterType<FreeSpinsLevelUpConverter>().As<IFreeSpinsLevelUpConverter>().InstancePerLifetimeScope();

            // With no lifetime given, Autofac uses instance per dependency, so each resolve of the
            // popup or tooltip creates a new object.
            builder.RegisterType<FreeSpinsLevelUpEndPopup>();
            builder.RegisterType<FreeSpinsLevelUpEndTooltip>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // A missing property counts as false, so the feature stays off unless the property is
            // set.
            return clientProperties.Get(FreeSpinsLevelUpConstants.ClientProperties.Enabled, false);
        }

        public override Type InitOperationType => typeof(InitFreeSpinsLevelUpOperation);

        public override Type ScrollPluginType => typeof(FreeSpinsLevelUpPlugin);

        public override Type MultiFeatureBannerChildPluginType => typeof(FreeSpinsLevelUpPlugin);

        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // The config is built lazily on first access and cached, so every caller gets the
                // same instance. The enabler uses the same client property as IsEnabled.
                if (_gameCompositeChildConfig == null)
                {
                    // The panel controller gets its own view rather than its parent's. The
                    // registered resource loader's CreateView builds the indicator for the current
                    // model's machine, or returns null when there is no model.
                    _gameCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration(
                            childType: typeof(FreeSpinsLevelUpSlotPanelController), useParentView: false,
                            enableCheckFunc: (clientProperties, downloadableManager) => IsEnabled(clientProperties),
                            customViewCreator: typeof(IFreeSpinsLevelUpResourceLoader)),
                        RootViewFinder = controller => controller.GetChild<GameController>().View
                    };
                }
                return _gameCompositeChildConfig;
            }
        }

        public override string ExcludedCompensationItemFromDefaultByName => FreeSpinsLevelUpConstants.CompensationFeatureName;

        /// <summary>
        /// The initializer runs once per feature instance, and the getter-only property cannot be
        /// reassigned afterwards.
        /// </summary>
        public override InboxItemConfiguration InboxItemConfiguration { get; }
            = new InboxItemConfiguration
            {
                ItemViewConfiguration = typeof(FreeSpinsLevelUpInboxItemViewConfiguration),
                ItemControllerConfiguration = typeof(FreeSpinsLevelUpInboxItemControllerConfiguration)
            };
    }
}
