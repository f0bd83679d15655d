/*
 * Describes the regular wheel feature to the feature system. RegisterServices adds its service and
 * handler types to an Autofac container, and the remaining members supply constants and type
 * references for initialization, lobby scroll, banner, high-roller scroll, payment, refresh and
 * inbox handling. The slot panel child config is built on its first read and kept in a field. Its
 * enable check reuses IsEnabled and IsResourcesReady, so the panel follows the same property and
 * bundle rules as the feature.
 */
namespace Solrivex.FeaturePlugins.WheelOfWins
{
    using System;
    using System.Collections.Generic;
    using Autofac;
    using Common.Controllers;
    using Common.DownloadableResources;
    using Common.Services;
    using Solrivex.Features.Common.GameIconsScroll;
    using Solrivex.Features.Common.Services;
    using Solrivex.Features.FeatureSystem;
    using Initialization;
    using Inbox;
    using ClientEvents;
    using Solrivex.FeaturePlugins.WheelOfWins.Inapps;
    using Solrivex.FeaturePlugins.WheelOfWins.Services;
    using Slots;
    using Solrivex.FeaturePlugins.WheelOfWins.UI;
    using Network.Api.WheelOfWins;

    /// <summary>
    /// Registers the regular wheel feature: its services, lobby plugins, slot panel and inbox
    /// wiring.
    /// </summary>
    public class WheelOfWinsFeature : FeatureBase
    {
        public override string Name => WheelOfWinsConstants.FeatureName;
        public override string ResourceBundleName => WheelOfWinsConstants.DownloadableBundleName;
        /// <summary>
        /// The list is created once per feature instance; OpenWheelOfWinsActionConfiguration is
        /// also registered in RegisterServices.
        /// </summary>
        public override List<Type> InAppActionConfigurations { get; } = new List<Type>
        {
            typeof(OpenWheelOfWinsActionConfiguration)
        };

        public override void RegisterServices(ContainerBuilder builder)
        {
            // The manager, events, API and resource loader are one per lifetime scope, so all
            // plugins share the same state.
            builder.RegisterType<WheelOfWinsManager>().As<IWheelOfWinsManager>().InstancePerLifetimeScope();
            builder.RegisterType<WheelOfWinsClientEvents>().As<IWheelOfWinsClientEvents>().InstancePerLifetimeScope();
            // Registered without As, so Autofac exposes these two only as their concrete types,
            // and consumers must depend on the class itself.
            builder.RegisterType<WheelOfWinsApiService>().InstancePerLifetimeScope();
            builder.RegisterType<WheelOfWinsResourceLoader>().InstancePerLifetimeScope();
            // Handlers and configurations are per dependency, so each resolve gets a fresh
            // instance.
            builder.RegisterType<WheelOfWinsPurchaseSuccessHandler>();
            builder.RegisterType<WheelOfWinsPurchaseRecoveryHandler>();
            builder.RegisterType<OpenWheelOfWinsActionConfiguration>();
            builder.RegisterType<WheelOfWinsInboxCountConfiguration>();
            builder.RegisterType<WheelOfWinsInboxRewardUrlGetter>();
            builder.RegisterType<WheelOfWinsInboxRewardViewConfiguration>();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // The feature stays off unless the client property turns it on.
            return clientProperties.Get(WheelOfWinsConstants.ClientProperties.Enabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            // Checks the same constant that ResourceBundleName returns, not the property, so
            // overriding ResourceBundleName would not change this check.
            return downloadableResourceManager.IsBundleReady(WheelOfWinsConstants.DownloadableBundleName);
        }

        public override Type InitOperationType => typeof(InitWheelOfWinsOperation);
        /// <summary>
        /// The scroll and the multi-feature banner child both use WheelOfWinsPlugin, while the
        /// high-roller scroll gets its own plugin type.
        /// </summary>
        public override Type ScrollPluginType => typeof(WheelOfWinsPlugin);
        public override Type MultiFeatureBannerChildPluginType => typeof(WheelOfWinsPlugin);
        public override Type HrrScrollPluginType => typeof(HrrWheelOfWinsPlugin);
        /// <summary>
        /// The success handler here is the recovery handler type, not
        /// WheelOfWinsPurchaseSuccessHandler.
        /// </summary>
        public override Type PaymentSuccessHandler => typeof(WheelOfWinsPurchaseRecoveryHandler);

        /// <summary>
        /// A new config is built on each read, pairing the feature name with InitOperationType and
        /// the Relogin setting.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig =>
            new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        /// <summary>
        /// Null until GameCompositeChildConfig is first read.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;

        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
                // Built once and cached, so each read returns the same registration.
                if (_gameCompositeChildConfig == null)
                {
                    _gameCompositeChildConfig = new CompositeChildConfig
                    {
                        Registration = new CompositeChildRegistration
                        (
                            childType: typeof(WheelOfWinsSlotPanelController),
                            useParentView: false,
                            enableCheckFunc: (clientProperties, downloadadbleManager) =>
                                IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)
                        ),
                        RootViewFinder = controller => controller.GetChild<Machines.GameController>().View
                    };
                }

                return _gameCompositeChildConfig;
            }
        }

        /// <summary>
        /// A new configuration is built on each read, unlike the cached one above.
        /// </summary>
        public override InboxRewardConfiguration InboxRewardConfiguration =>
            new InboxRewardConfiguration
            {
                ItemViewConfiguration = typeof(WheelOfWinsInboxRewardViewConfiguration),
                ClickOperationType = typeof(WheelOfWinsPopupOperation),
                FeatureType = typeof(WheelOfWinsFeature)
            };

        /// <summary>
        /// Only the type is given here, and it matches the count configuration registered in
        /// RegisterServices.
        /// </summary>
        public override Type InboxCountConfiguration => typeof(WheelOfWinsInboxCountConfiguration);

        public override string ServerName => WheelOfWinsConstants.ServerName;
        public override string ForceInitActionName => WheelOfWinsConstants.Actions.ForceInit;
    }
}
