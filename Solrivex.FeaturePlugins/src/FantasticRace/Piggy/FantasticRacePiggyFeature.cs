/*
 * Plugs the race's piggy bank into the feature system. A client property switches it on. It
 * registers its manager, resource loader and inbox controller with the container, and names the
 * inbox view, controller and count configurations. Purchases tagged with the extra type
 * "fantastic_race_piggy_bank_break" go to FantasticRaceBuyPiggyOperation. The same string is
 * mapped to the items archive for scene loading, so the purchase handler and the scene loader key
 * must stay in step.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.UI;
using Solrivex.FeaturePlugins.FantasticRace.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy
{
    internal class FantasticRacePiggyFeature : FeatureBase
    {
        public override string Name { get; } = "FantasticRacePiggy";

        /// <summary>
        /// Archive path used by RegisterDefaultLoaders as the naming-convention source for the
        /// break item type.
        /// </summary>
        public const string ItemsResourcePath = "Features/FantasticRace/FantasticRaceItems.zip";

        public override InboxItemConfiguration InboxItemConfiguration { get; } = new InboxItemConfiguration
        {
            ItemViewConfiguration = typeof(FantasticRacePiggyInboxItemViewConfiguration),
            ItemControllerConfiguration = typeof(FantasticRacePiggyInboxPiggyItemControllerConfiguration),
        };

        public override Type InboxCountConfiguration => typeof(FantasticRacePiggyInboxCountConfiguration);

        /// <summary>
        /// ExcludedPurchaseTypes starts empty, so no purchase type is excluded. FeatureExtraType
        /// must match the item type used in RegisterDefaultLoaders.
        /// </summary>
        public override AfterPurchaseHandlerConfig AfterPurchaseHandlerConfig { get; } =
            new AfterPurchaseHandlerConfig
            {
                ExcludedPurchaseTypes = new List<string>(),
                FeatureExtraType = "fantastic_race_piggy_bank_break",
                HandlerOperation = typeof(FantasticRaceBuyPiggyOperation),
                Priority = 10,
                ManagerType = typeof(IFantasticRaceManager)
            };

        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // Missing property defaults to false, so the feature stays off unless the client
            // configuration turns it on.
            return clientProperties.Get("features.fantastic_race_piggy.enabled", false);
        }

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            // The manager and the resource loader are per lifetime scope, so the operations and
            // controllers in one scope share the same piggy state. The inbox controller uses
            // Autofac's default per-dependency lifetime.
            builder.RegisterType<FantasticRacePiggyManager>().As<IFantasticRacePiggyManager>()
                .InstancePerLifetimeScope();
            builder.RegisterType<FantasticRacePiggyInboxController>();

            builder.RegisterType<FantasticRacePiggyResourceLoader>().As<IFantasticRacePiggyResourceLoader>()
                .InstancePerLifetimeScope();
        }

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);

            config.ConfigureNamingConventionLoader(
                SceneLoaderKey.ByItemType("fantastic_race_piggy_bank_break"),
                ItemsResourcePath);
        }
    }
}
