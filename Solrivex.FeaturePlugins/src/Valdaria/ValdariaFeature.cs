/*
 * Plugs the Valdaria feature into the feature system by overriding FeatureBase members with values
 * from ValdariaConstants and with types the framework resolves later: an init operation, plugins,
 * inbox, payment and in-app handlers. The feature counts as enabled only when its client property
 * is set, and as ready only when its bundle is downloaded; the game panel needs both.
 * RegisterServices adds the feature's services to the Autofac container. InitValdariaOperation is
 * reused for the first init, for refresh after relogin and for purchase updates, so all three
 * paths rebuild state the same way.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Valdaria.ClientEvents;
using Solrivex.FeaturePlugins.Valdaria.Inapps;
using Solrivex.FeaturePlugins.Valdaria.Initialization;
using Solrivex.FeaturePlugins.Valdaria.Inbox;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.FeaturePlugins.Valdaria.Slots;
using Solrivex.FeaturePlugins.Valdaria.UI;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Solrivex.Network.Api.ValdaRia;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria
{
    public class ValdariaFeature : FeatureBase
    {
        public override string Name => ValdariaConstants.FeatureName;
        public override string ResourceBundleName => ValdariaConstants.DownloadableBundleName;
        public override string ResourcePatchClientProperty => ValdariaConstants.ClientProperties.PatchResourceUrl;

        public override string PurchaseCurrency => ValdariaConstants.PurchaseType;
        /// <summary>
        /// A new single-item list is built on every read.
        /// </summary>
        public override List<string> AmountParameterNames => new List<string> {ValdariaConstants.AmountParameterName};

        /// <summary>
        /// A missing property falls back to false, so the feature stays off until the property
        /// turns it on.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties) =>
            clientProperties.Get(ValdariaConstants.ClientProperties.Enabled, false);

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager) =>
            downloadableResourceManager.IsBundleReady(ValdariaConstants.DownloadableBundleName);

        /// <summary>
        /// RefreshConfig and PurchaseUpdateConfig point at this same operation, so a change to it
        /// affects init, refresh and post-purchase updates alike.
        /// </summary>
        public override Type InitOperationType => typeof(InitValdariaOperation);

        /// <summary>
        /// One plugin type serves both the scroll list and the multi-feature banner.
        /// </summary>
        public override Type ScrollPluginType => typeof(ValdariaPlugin);
        public override Type MultiFeatureBannerChildPluginType => typeof(ValdariaPlugin);

        /// <summary>
        /// The base registrations run first; the four services use InstancePerLifetimeScope, so
        /// consumers within one scope share a single instance.
        /// </summary>
        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            builder.RegisterType<ValdaRiaApiService>().InstancePerLifetimeScope();
            builder.RegisterType<ValdariaManager>().As<IValdariaManager>().InstancePerLifetimeScope();
            builder.RegisterType<ValdariaClientEvents>().As<IValdariaClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<ValdariaViewManager>().As<IValdariaViewManager>().InstancePerLifetimeScope();

            // These use Autofac's default lifetime, so each resolution gets a new instance.
            builder.RegisterType<ValdariaInboxCountConfiguration>();
            builder.RegisterType<ValdariaInboxRewardUrlGetter>();
            builder.RegisterType<ValdariaInboxRewardViewConfiguration>();
        }

        public override Type InboxCountConfiguration => typeof(ValdariaInboxCountConfiguration);
        public override Type InboxCollectiblesSource => typeof(ValdariaCollectibleSource);

        public override Type PaymentSuccessHandler => typeof(ValdariaPurchaseSuccessHandler);

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);

            // Items whose type is the purchase type are loaded from this archive by naming
            // convention.
            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType(ValdariaConstants.PurchaseType),
                "Features/Valdaria/ValdariaItems.zip");
        }

        public override void RegisterInteractionRules(IFlowInteractionRules interactionRules)
        {
            // A flow of the buy-draws action type gets the DontStart interaction at medium
            // priority.
            interactionRules.AddRuleByNewFlowType(
                RulePriority.Medium,
                ValdariaConstants.Actions.BuyDrawsAction,
                FlowInteraction.DontStart,
                false);
        }

        /// <summary>
        /// A new config is built on each read, tied to relogin.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig =>
            new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        /// <summary>
        /// Holds the panel config after its first build so later reads return the same object.
        /// </summary>
        private CompositeChildConfig _gameCompositeChildConfig;

        /// <summary>
        /// The predicate uses &amp;&amp;, so the bundle check runs only when the feature is
        /// enabled; the panel view is placed under the GameController child's view.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig =>
            _gameCompositeChildConfig ?? (_gameCompositeChildConfig =
                new CompositeChildConfig
                {
                    Registration = new CompositeChildRegistration(typeof(ValdariaPanelController), false,
                        (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) &&
                                                                    IsResourcesReady(downloadadbleManager)),
                    RootViewFinder = (ICompositeController controller) =>
                        controller.GetChild<GameController>().View
                });

        public override string ServerName => ValdariaConstants.ServerName;

        public override string ForceInitActionName => ValdariaConstants.Actions.ForceInit;

        /// <summary>
        /// Get-only initialisers run once per feature instance, unlike the expression-bodied
        /// properties above, which build a new object on every read.
        /// </summary>
        public override InboxRewardConfiguration InboxRewardConfiguration { get; } =
            new InboxRewardConfiguration
            {
                ItemViewConfiguration = typeof(ValdariaInboxRewardViewConfiguration),
                FeatureType = typeof(ValdariaFeature),
                ClickOperationType = typeof(ValdariaBoardOperation)
            };

        public override PurchaseUpdateConfig PurchaseUpdateConfig { get; } =
            new PurchaseUpdateConfig
            {
                FeatureExtraType = ValdariaConstants.PurchaseType,
                UpdateOperation = typeof(InitValdariaOperation)
            };

        /// <summary>
        /// Registers the configuration for the in-app action that opens Valdaria.
        /// </summary>
        public override List<Type> InAppActionConfigurations { get; } =
            new List<Type>
            {
                typeof(OpenValdariaActionConfiguration)
            };
    }
}
