/*
 * Registers this feature's execution wrapper types with the Autofac container, one instance per
 * lifetime scope. The wrappers are registered under their concrete types, so they can be resolved
 * by the Type values a launcher lists. Only FeatureExecutionWrapperLauncher is exposed as
 * IExecutionWrapper.
 */
using Autofac;
using Solrivex.Common.Intercom;
using Solrivex.Common.Operations;
using Solrivex.Features.FeatureSystem;
using Solrivex.Common.ExecutionWrappers;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    public class ExecutionWrappersFeature : FeatureBase
    {

        public override string Name => "ExecutionWrappers";

        public override void RegisterServices(ContainerBuilder builder)
        {
            // Keeps whatever FeatureBase registers before this feature adds its own types.
            base.RegisterServices(builder);

            builder.RegisterType<PopupEventsExecutionWrapper>().InstancePerLifetimeScope();
            builder.RegisterType<SuspendGameExecutionWrapper>().InstancePerLifetimeScope();
            builder.RegisterType<IntercomExecutionWrapper>().InstancePerLifetimeScope();
            builder.RegisterType<SuspendLobbySoundsExecutionWrapper>().InstancePerLifetimeScope();
            builder.RegisterType<PlayLobbySoundExecutionWrapper>().InstancePerLifetimeScope();
            builder.RegisterType<SuspendGameSoundsExecutionWrapper>().InstancePerLifetimeScope();
            builder.RegisterType<FeatureExecutionWrapperLauncher>()
                .As<IExecutionWrapper>().InstancePerLifetimeScope();
        }
    }
}
