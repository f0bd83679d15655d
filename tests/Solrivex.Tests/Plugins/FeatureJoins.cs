using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Lobby.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Services;
using Solrivex.Tests.Network;
using Pulse;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The Bootstrapper's joins for the tests: the flow action table it builds from the actions of
    /// the assemblies it names (RegisterFlowServices), and a container holding what a feature
    /// registers, on the test's stand-ins of the lobby's services and a plugin server.
    /// </summary>
    class FeatureJoins : Bootstrapper
    {
        public FeatureJoins() : base(null, null, null, null, null, null, null)
        {
        }

        protected override ContainerBuilder InitPlatformServices(ContainerBuilder builder) => builder;

        /// <summary>The table of the lobby's own actions, as the Bootstrapper builds it.</summary>
        public Dictionary<string, Type> LobbyActions() =>
            GetFlowActions(typeof(Bootstrapper).GetTypeInfo().Assembly)
                .ToDictionary(tuple => tuple.Item2.TypeName, tuple => tuple.Item1.AsType());

        /// <summary>
        /// The feature's own registrations over the lobby's services: the game server, the session
        /// and slot watchers, the given client flags, ready bundles, no root operation context.
        /// </summary>
        public static ContainerBuilder Plugin(IFeature feature, PluginServer server, DiceWatchers watchers, params string[] enabledFlags)
        {
            GameTimer.SetDefaultPulser(new StillFrames());
            var builder = new ContainerBuilder();
            feature.RegisterServices(builder);
            builder.RegisterInstance(watchers).As<ISessionHolder>().As<ISlotApiWatcher>().As<IAppResumeWatcher>().As<IReloginNotificationService>();
            builder.RegisterInstance(new PluginProperties(enabledFlags)).As<IClientProperties>();
            builder.RegisterInstance(new ReadyBundles()).As<IDownloadableResourceManager>();
            builder.RegisterInstance(new NoPatches()).As<IFeaturePatchManager>();
            builder.RegisterInstance(new NoFlows()).As<IFlowCoordinator>();
            builder.RegisterInstance(new LobbyRoot()).As<IContextHolder>();
            builder.RegisterInstance(new StoredPropertiesInMemory()).As<IStoredProperties>();
            builder.RegisterInstance(new SignedInHolder()).As<IAuthorizationHolder>();
            builder.RegisterInstance(new TestExceptionHandlerFacade()).As<IExceptionHandlerFacade>();
            builder.RegisterInstance(new RecordingNotifier()).As<IRequestNotifier>();
            builder.RegisterInstance(new NoRetrySettings()).As<IRequestSettings>();
            builder.RegisterInstance(new EmptyDevelopmentToolsSservice()).As<IDevelopmentToolsSservice>();
            builder.RegisterInstance(PluginServer.Requests(server));
            builder.RegisterType<AppPauseResumeAwareTimer>();
            return builder;
        }

        public static IContainer Container(IFeature feature, PluginServer server, IUserInfoHolder users, params string[] enabledFlags)
        {
            var builder = Plugin(feature, server, new DiceWatchers(), enabledFlags);
            builder.RegisterInstance(users).As<IUserInfoHolder>();
            return builder.Build();
        }
    }

    /// <summary>
    /// The lobby's root operation context, or none.
    /// </summary>
    class LobbyRoot : IContextHolder
    {
        public LobbyRoot(Solrivex.Common.Operations.IOperationContext context = null) { RootContext = context; }
        public Solrivex.Common.Operations.IOperationContext RootContext { get; }
    }
}
