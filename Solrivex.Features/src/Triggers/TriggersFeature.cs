/*
 * Registers the trigger services in the Autofac container and contributes the mapping from handler
 * names to handler types. UniversalTriggerHandler is exposed as both ITriggerHandler and
 * IPredictableTriggerHandler, so code asking for either interface gets the dispatcher.
 */
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.PersonalOffers;
using Solrivex.Features.PersonalOffers.Actions;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Features.Triggers
{
    public class TriggersFeature : FeatureBase
    {
        public override string Name => "Triggers";

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            // InstancePerLifetimeScope gives one counter, handler and configuration per Autofac
            // lifetime scope, so components resolved in the same scope share them.
            builder.RegisterType<OfferTriggerCounter>().InstancePerLifetimeScope();
            builder.RegisterType<UniversalTriggerCounter>().InstancePerLifetimeScope();
            builder.RegisterType<UniversalTriggerHandler>()
                .As<ITriggerHandler>()
                .As<IPredictableTriggerHandler>()
                .InstancePerLifetimeScope();
            builder.RegisterType<TriggerConfiguration>()
                .As<ITriggerConfiguration>()
                .InstancePerLifetimeScope();
        }

        /// <summary>
        /// A new list is built on each read, and UniversalTriggerHandler reads it once. The
        /// literals match the HandlerNames constants. Other names used in TriggerConfiguration,
        /// such as endlessOffer, resolve only if some other feature registers them.
        /// </summary>
        public override List<TriggerAction> TriggerActions => new List<TriggerAction>()
        {
            new TriggerAction("inapp", typeof(InAppTriggerHandler)),
            new TriggerAction("personalOffer", typeof(PoTriggerHandler)),
            new TriggerAction("rateUs", typeof(RateUs.Services.RateUsTriggerHandler)),
            new TriggerAction("advancedRateUs", typeof(RateUs.Services.AdvancedRateUsTriggerHandler)),
            new TriggerAction("fconnect", typeof(BeSocial.Services.BeSocialTriggerHandler)),
            new TriggerAction("compensation", typeof(Compensations.Services.CompensationsTriggerHandler)),
        };
    }
}
