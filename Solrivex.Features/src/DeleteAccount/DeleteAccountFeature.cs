/*
 * Registers the delete-account events class as IDeleteAccountClientEvents in the Autofac
 * container, after the base feature registrations, with one instance per lifetime scope.
 */
using Autofac;

using Solrivex.Features.FeatureSystem;

namespace Solrivex.Features.DeleteAccount
{
    /// <summary>
    /// Feature for client events
    /// </summary>
    class DeleteAccountFeature : FeatureBase
    {
        public override string Name => "DeleteAccount";
        
        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            builder.RegisterType<DeleteAccountClientEvents>().As<IDeleteAccountClientEvents>().InstancePerLifetimeScope();
        }
    }
}
