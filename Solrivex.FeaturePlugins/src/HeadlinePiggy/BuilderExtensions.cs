/*
 * Registers the piggy feature's types with an Autofac container builder, closing each generic type
 * over the caller's view, inbox view, info view and manager types. The manager, resource loader
 * and client events are bound to their interfaces once per lifetime scope, so every controller and
 * operation resolved in the same scope shares them.
 */
using Autofac;
using Solrivex.FeaturePlugins.HeadlinePiggy.ClientEvents;
using Solrivex.FeaturePlugins.HeadlinePiggy.Inbox;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.FeaturePlugins.HeadlinePiggy.InfoFlow;
using Pulse.Scene;
using Autofac;
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy
{
    public static class BuilderExtensions
    {
        public static void AddPiggyTypes<TView, TInboxView, TInfoView, TManager>(this ContainerBuilder builder)
            where TView : Node 
            where TInboxView : class, IInBoxItemView
            where TInfoView : Node
            where TManager : IHeadlineManagerWithPiggy
        {
            // Instance per lifetime scope keeps one manager per scope, so the state it holds is
            // seen by every controller resolved from that scope.
            builder.RegisterType<HeadlinePiggyManager<TManager>>().As<IHeadlinePiggyManager<TManager>>().InstancePerLifetimeScope();
            builder.RegisterType<HeadlinePiggyResourceLoader<TManager>>().As<IHeadlinePiggyResourceLoader<TManager>>().InstancePerLifetimeScope();
            builder.RegisterType<HeadlinePiggyClientEvents>().As<IHeadlinePiggyClientEvents>().InstancePerLifetimeScope();
            

            // Controllers and operations are registered as their concrete types with Autofac's
            // default lifetime, so each resolve builds a new instance.
            builder.RegisterType<HeadlinePiggyController<TView, TInfoView, TManager>>();
            builder.RegisterType<HeadlinePiggyOperation<TView, TInfoView, TManager>>();
            builder.RegisterType<HeadlinePiggyPOPPOperation<IHeadlinePiggyManager<TManager>, TView, TManager>>();

            builder.RegisterType<HeadlinePiggyInboxController<IHeadlinePiggyManager<TManager>, TInboxView, TView, TManager>>();
            builder.RegisterType<HeadlinePiggyInboxBreakOperation<IHeadlinePiggyManager<TManager>, TView, TManager>>();
            builder.RegisterType<HeadlinePiggyInboxBreakController<IHeadlinePiggyManager<TManager>, TView, TManager>>();
            builder.RegisterType<HeadlinePiggyInboxPurchaseOperation<TManager>>();

            builder.RegisterType<HeadlinePiggyInfoController<TInfoView, TManager>>();
            builder.RegisterType<HeadlinePiggyInfoOperation<TInfoView, TManager>>();
        }
        
        
    }
}
