using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.SpinnerWinner;
using Solrivex.Lobby.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Services;
using Solrivex.Tests.Network;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The Bootstrapper's joins of a plugin: the features its feature factory creates from the
    /// feature assemblies, the flow action table it builds from the assemblies' actions, and a
    /// container holding what a feature registers, on the test's stand-ins of the lobby's services
    /// and a plugin server.
    /// </summary>
    class FeatureJoins : Bootstrapper
    {
        public FeatureJoins() : base(null, null, null, null, null, null, null)
        {
        }

        protected override ContainerBuilder InitPlatformServices(ContainerBuilder builder) => builder;

        public IFeature Feature(string name) => new FeatureFactory(GetFeatureAssemblies()).GetFeatureByName(name);

        public Dictionary<string, Type> Actions() =>
            GetFlowActions(typeof(Bootstrapper).GetTypeInfo().Assembly)
                .Concat(GetFlowActions(typeof(ChallengeConstants).GetTypeInfo().Assembly))
                .Concat(GetFlowActions(typeof(SpinnerWinnerConstants).GetTypeInfo().Assembly))
                .ToDictionary(tuple => tuple.Item2.TypeName, tuple => tuple.Item1.AsType());

        public static IContainer Container(IFeature feature, PluginServer server, IUserInfoHolder users, params string[] enabledFlags)
        {
            var builder = new ContainerBuilder();
            feature.RegisterServices(builder);
            var watchers = new DiceWatchers();
            builder.RegisterInstance(watchers).As<ISessionHolder>().As<ISlotApiWatcher>().As<IAppResumeWatcher>().As<IReloginNotificationService>();
            builder.RegisterInstance(new PluginProperties(enabledFlags)).As<IClientProperties>();
            builder.RegisterInstance(new ReadyBundles()).As<IDownloadableResourceManager>();
            builder.RegisterInstance(new NoPatches()).As<IFeaturePatchManager>();
            builder.RegisterInstance(new NoFlows()).As<IFlowCoordinator>();
            builder.RegisterInstance(new NoContext()).As<IContextHolder>();
            builder.RegisterInstance(users).As<IUserInfoHolder>();
            builder.RegisterInstance(new PassThroughFacade()).As<IExceptionHandlerFacade>();
            builder.RegisterInstance(new RecordingNotifier()).As<IRequestNotifier>();
            builder.RegisterInstance(new NoRetrySettings()).As<IRequestSettings>();
            builder.RegisterInstance(new EmptyDevelopmentToolsSservice()).As<IDevelopmentToolsSservice>();
            builder.RegisterInstance(PluginServer.Requests(server));
            builder.RegisterType<AppPauseResumeAwareTimer>();
            return builder.Build();
        }
    }

    /// <summary>
    /// A lobby without a root operation context.
    /// </summary>
    class NoContext : IContextHolder
    {
        public Solrivex.Common.Operations.IOperationContext RootContext => null;
    }
}
