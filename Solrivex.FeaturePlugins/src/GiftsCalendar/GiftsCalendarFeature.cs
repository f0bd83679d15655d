/*
 * Plugs the gifts calendar into the feature system with its services, init operation, relogin
 * refresh rule and one flow interceptor. RegisterServices runs the base registrations first, then
 * registers the API service, the calendar service behind IGiftsCalendarService and the client
 * events behind IGiftsCalendarClientEvents, one instance per lifetime scope each. RefreshConfig
 * reuses Name and InitOperationType, so changing either also changes what a relogin refresh
 * targets.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.GiftsCalendar;
using Solrivex.FeaturePlugins.GiftsCalendar.ClientEvents;
using Solrivex.FeaturePlugins.GiftsCalendar.Actions;
using Solrivex.FeaturePlugins.GiftsCalendar.Initialization;
using Solrivex.FeaturePlugins.GiftsCalendar.Services;
using Solrivex.FeaturePlugins.GiftsCalendar.UI;

namespace Solrivex.FeaturePlugins.GiftsCalendar
{
    internal class GiftsCalendarFeature : FeatureBase
    {
        public override string Name => "GiftsCalendar";

        /// <summary>
        /// The resource bundle has a name other than Name, so renaming the feature leaves the
        /// bundle lookup unchanged.
        /// </summary>
        public override string ResourceBundleName => "DailyBonusCalendar";

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);

            // Registered only as its concrete type, so consumers must depend on
            // GiftsCalendarApiService itself.
            builder.RegisterType<GiftsCalendarApiService>()
                .InstancePerLifetimeScope();

            builder.RegisterType<GiftsCalendarService>()
                .As<IGiftsCalendarService>()
                .InstancePerLifetimeScope();

            builder.RegisterType<GiftsCalendarClientEvents>()
                .As<IGiftsCalendarClientEvents>()
                .InstancePerLifetimeScope();
        }

        public override Type InitOperationType => typeof(InitGiftsCalendarOperation);

        /// <summary>
        /// On relogin the feature is refreshed by rerunning its init operation under the feature
        /// name.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(
            Name,
            InitOperationType,
            new List<RefreshHint>
            {
                RefreshHint.Relogin
            }
        );

        /// <summary>
        /// Built once per feature instance, unlike RefreshConfig, which creates a new object on
        /// every read.
        /// </summary>
        public override List<Type> FlowInterceptors { get; } = new List<Type>
        {
            typeof(GiftsCalendarFlowInterceptor)
        };
    }
}
