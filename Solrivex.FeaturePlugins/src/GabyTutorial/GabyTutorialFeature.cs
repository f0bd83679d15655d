/*
 * Defines a feature plug-in that the feature system queries for its parts. It turns on only when
 * the client property features.gabyTutorial.enabled is true. It registers a manager and a
 * client-events service, and gives every slot one state machine listener, both as a provider type
 * and as a reusable component built from a ServiceContainer. It also names the operation and
 * handler types used for init, lobby post-processing, slot start and slot close.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.GabyTutorial.ClientEvents;
using Solrivex.FeaturePlugins.GabyTutorial.EventHandlers;
using Solrivex.FeaturePlugins.GabyTutorial.Initialization;
using Solrivex.FeaturePlugins.GabyTutorial.Slots;
using Pulse;

namespace Solrivex.FeaturePlugins.GabyTutorial
{
    internal class GabyTutorialFeature : FeatureBase
    {
        public override string Name => "GabyTutorial";

        /// <summary>
        /// A missing property key falls back to false, so the feature stays off unless the flag is
        /// set.
        /// </summary>
        public override bool IsEnabled(IClientProperties clientProperties)
        {
            return clientProperties.Get("features.gabyTutorial.enabled", false);
        }

        public override void RegisterServices(ContainerBuilder builder)
        {
            // Base registrations run first and the two services are added after them;
            // InstancePerLifetimeScope gives one shared instance per lifetime scope.
            base.RegisterServices(builder);

            builder.RegisterType<GabyTutorialManager>().As<IGabyTutorialManager>().InstancePerLifetimeScope();
            builder.RegisterType<GabyTutorialClienEvents>().As<IGabyTutorialClientEvents>().InstancePerLifetimeScope();
        }

        /// <summary>
        /// gameId is not consulted, so every game gets the same single listener type.
        /// </summary>
        public override List<Type> GetSlotComponentProviders(string gameId)
        {
            var result = new List<Type>
            {
                typeof(GabyTutorialStateMachineListener),
            };
            return result;
        }

        /// <summary>
        /// Pairs the listener type with a factory that builds it from the ServiceContainer passed
        /// in; gameId is ignored here too.
        /// </summary>
        public override List<Tuple<Type, Func<ServiceContainer, object>>> GetSlotReusableComponents(string gameId)
        {
            var result = new List<Tuple<Type, Func<ServiceContainer, object>>>
            {
                new Tuple<Type, Func<ServiceContainer, object>>(typeof(GabyTutorialStateMachineListener), (c) => new GabyTutorialStateMachineListener(c)),
            };

            return result;
        }

        /// <summary>
        /// These properties hand back types, not instances.
        /// </summary>
        public override Type InitOperationType { get => typeof(GabyTutorialInitOperation); }

        public override Type LobbyInitPostProcessor { get => typeof(GabyTutorialLobbyInitPostProcessor); }

        public override Type SlotStartHandler { get => typeof(GabyTutorialSlotStartHandler); }

        public override Type SlotCloseHandler { get => typeof(GabyTutorialSlotCloseHandler); }
    }
}
