/*
 * Registers the Spin Royale feature with the feature system. It adds its manager, client events
 * and API service to an Autofac container, reads a client property to decide whether the feature
 * is on, and checks that its downloadable bundle is ready. It names the init operation used for
 * setup and refresh. The game composite config combines both checks into an enable check for a
 * slot panel controller, whose root view is the view of the controller's GameController child.
 */
using System;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.SpinRoyale.ClientEvents;
using Solrivex.FeaturePlugins.SpinRoyale.Initialization;
using Solrivex.FeaturePlugins.SpinRoyale.Services;
using Solrivex.FeaturePlugins.SpinRoyale.Slots;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Solrivex.Network.Api.Spinroyal;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SpinRoyale
{
    public class SpinRoyaleFeature : FeatureBase
    {
        /// <summary>
        /// Backing field for GameCompositeChildConfig; it stays null until the first read builds
        /// the config.
        /// </summary>
        CompositeChildConfig _gameCompositeChildConfig;
        
        public override string Name => SpinRoyaleConstants.FeatureName;
        public override string ResourceBundleName => SpinRoyaleConstants.DownloadableBundleName;

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            // InstancePerLifetimeScope gives one instance per Autofac lifetime scope, so services
            // resolved in the same scope share one manager and one client events object.
            builder.RegisterType<SpinRoyaleManager>().As<ISpinRoyaleManager>().InstancePerLifetimeScope();
            builder.RegisterType<SpinRoyaleClientEvents>().As<ISpinRoyaleClientEvents>().InstancePerLifetimeScope();
            // Registered only as its concrete type, so callers resolve it by class rather than
            // through an interface.
            builder.RegisterType<SpinroyalApiService>().InstancePerLifetimeScope();
        }

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // Missing or unset property yields false, so the feature stays off until switched on
            // remotely.
            return clientProperties.Get<bool>(SpinRoyaleConstants.ClientProperties.Enabled, false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            // Checks the same bundle that ResourceBundleName reports.
            return downloadableResourceManager.IsBundleReady(SpinRoyaleConstants.DownloadableBundleName);
        }

        public override Type InitOperationType => typeof(InitSpinRoyaleOperation);
        /// <summary>
        /// A new config object on every read, always pointing at the init operation and taking all
        /// refresh hints.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.AllHints);

        /// <summary>
        /// Built once and cached, so every caller gets the same config instance.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig =>
            _gameCompositeChildConfig ?? (_gameCompositeChildConfig =
                new CompositeChildConfig
                {
                    Registration = new CompositeChildRegistration(
                        childType: typeof(SpinRoyaleSlotPanelController),
                        useParentView: false,
                        enableCheckFunc: (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),
                    RootViewFinder = (controller) =>
                        controller.GetChild<GameController>().View
                });

        /// <summary>
        /// Only HRR game controllers get the feature.
        /// </summary>
        public override bool? CanCreateGameController(IGameController gameController) => gameController.IsHrr;
    }
}
