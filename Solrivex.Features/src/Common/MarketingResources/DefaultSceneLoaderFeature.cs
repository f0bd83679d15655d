/*
 * Registers the default scene loader services. The configuration is one instance per lifetime
 * scope, and the open generic TypedSceneLoader<> lets any closed TypedSceneLoader<T> be resolved
 * as itself.
 */
using Solrivex.Features.FeatureSystem;
using Autofac;
using Autofac.Builder;

namespace Solrivex.Features.Common.MarketingResources
{
    public class DefaultSceneLoaderFeature : FeatureBase
    {
        public override string Name => "DefaultSceneLoader";

        public override void RegisterServices(ContainerBuilder builder)
        {
            builder.RegisterType<DefaultSceneLoaderConfiguration>()
                .As<IDefaultSceneLoaderConfiguration>()
                .InstancePerLifetimeScope();
            
            builder.RegisterGeneric(typeof(TypedSceneLoader<>));
        }
    }
}
