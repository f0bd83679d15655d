// Needs: ProjectReference ../../Solrivex.Lobby/Solrivex.Lobby.csproj
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Intercom;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Lobby.Common;
using Solrivex.Lobby.Flow;
using Solrivex.Lobby.Flow.Actions;
using Solrivex.Lobby.Lobby;
using Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard;
using Solrivex.Lobby.Services;
using Solrivex.Tests.Plugins;
using SlotTestEngine;
using Xunit;

namespace Solrivex.Tests.Lobby
{
    /// <summary>
    /// The stand-ins of one test: any interface gets one, whose members answer their type's empty
    /// value (an interface another stand-in, a task its finished result) unless Answers names the
    /// member. Operations started on an operation context are written down, with their arguments,
    /// and do not finish before Hold does.
    /// </summary>
    public class StandIns
    {
        public readonly Dictionary<string, object> Answers = new Dictionary<string, object>();
        public readonly List<string> Started = new List<string>();
        public readonly List<object[]> Arguments = new List<object[]>();
        public Task Hold = Task.CompletedTask;

        public T Of<T>() => (T)Of(typeof(T));

        public object Of(Type type)
        {
            var standIn = DispatchProxy.Create(type, typeof(StandIn));
            ((StandIn)standIn).Owner = this;
            return standIn;
        }
    }

    public class StandIn : DispatchProxy
    {
        public StandIns Owner;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (Owner.Answers.TryGetValue(method.Name, out var answer))
                return answer;

            var type = method.ReturnType;
            if (method.Name.StartsWith("Start") && method.Name.Contains("Operation") && type.IsGenericType)
            {
                var operation = type.GetGenericArguments()[0];
                lock (Owner.Started)
                {
                    Owner.Started.Add(operation.Name);
                    Owner.Arguments.Add(args.Length == 1 && args[0] is object[] pars ? pars : args);
                }
                return Finished(operation, Owner.Hold);
            }
            return Empty(type);
        }

        private object Empty(Type type)
        {
            if (type == typeof(void))
                return null;
            if (type == typeof(Task))
                return Task.CompletedTask;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                return Finished(type.GetGenericArguments()[0], Task.CompletedTask);
            if (type.IsInterface)
                return Owner.Of(type);
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        private object Finished(Type result, Task after) =>
            typeof(StandIn).GetMethod(nameof(After), BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(result).Invoke(null, new[] { after, Empty(result) });

        private static async Task<T> After<T>(Task after, object value)
        {
            await after;
            return (T)value;
        }
    }

    /// <summary>
    /// The lobby as the program joins it, on stand-ins: the lobby controller with its lifetime
    /// handler, and the flow coordinator with the real rules, launcher and action builder over the
    /// Bootstrapper's table of the lobby's actions. The operation contexts are stand-ins; the gift
    /// manager only keeps whether it is suspended.
    /// </summary>
    public class AssembledLobby
    {
        /// <summary>The app's game object with no engine built, for code that only keeps it or marshals to it.</summary>
        public static SolrivexGame UnbuiltGame()
        {
            var game = (SolrivexGame)RuntimeHelpers.GetUninitializedObject(typeof(SolrivexGame));
            GC.SuppressFinalize(game);
            return game;
        }

        public readonly StandIns StandIns = new StandIns();
        public readonly TestSocialGiftsManager Gifts = new TestSocialGiftsManager();
        public readonly FlowCoordinator Flows;
        public readonly AppLifetimeEventsHandler Lifetime;
        public readonly LobbyController Controller;

        public AssembledLobby()
        {
            var builder = new ContainerBuilder();
            builder.RegisterInstance(StandIns.Of<IDeviceInfoProvider>());
            builder.RegisterInstance(StandIns.Of<IAppState>());
            builder.RegisterType<SettingsAction>();
            builder.RegisterType<StopFlowIfPlayerInUseAction>();
            var scope = builder.Build();

            var actions = new FlowActionBuilderConfiguration
            {
                TypeBuilders = new Dictionary<string, Type>(),
                ActionTypes = new FeatureJoins().LobbyActions()
            };
            var features = new FeatureFactory(new List<Assembly> { typeof(ContestsLeaderboardFeature).Assembly });
            Flows = new FlowCoordinator(new FlowLauncher(new FlowActionBuilder(scope, actions), StandIns.Of<IIntercom>()),
                new FlowInteractionRules(features), StandIns.Of<IFlowInterceptor>(), scope);

            // The engine game is not built; the handler only keeps its restart span and resume event.
            Lifetime = Assemble<AppLifetimeEventsHandler>(
                (typeof(SolrivexGame), UnbuiltGame()),
                (typeof(RestoreSpans), new RestoreSpans(StandIns.Of<IClientProperties>())),
                (typeof(ISocialGiftManager), Gifts),
                (typeof(FlowCoordinator), Flows));

            Controller = Assemble<LobbyController>(
                (typeof(ShowLobbyOperation), new ShowLobbyOperation(StandIns.Of<IOperationContext>(), StandIns.Of<IControllerFactory>())),
                (typeof(ILifetimeScope), scope),
                (typeof(IAppLifetimeEventsHandler), Lifetime),
                (typeof(IFlowCoordinator), Flows),
                (typeof(IFeatureFactory), features));
        }

        /// <summary>
        /// Initializes the lobby as its composite controller does. There is no view, so the
        /// initialization ends at the first button it subscribes to; what comes before has run.
        /// </summary>
        public Task Initialize() => Record.ExceptionAsync(() => Controller.Initialize());

        private T Assemble<T>(params (Type type, object value)[] given)
        {
            var constructor = typeof(T).GetConstructors().Single();
            return (T)constructor.Invoke(constructor.GetParameters()
                .Select(p => given.Any(g => g.type == p.ParameterType)
                    ? given.First(g => g.type == p.ParameterType).value
                    : p.ParameterType.IsInterface ? StandIns.Of(p.ParameterType) : null)
                .ToArray());
        }
    }
}
