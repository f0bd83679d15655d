// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.Valdaria.Actions;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.FeaturePlugins.Valdaria.UI;
using Solrivex.Features.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.ValdaRia;
using Solrivex.Tests.Network;
using Pulse;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The "open_valdaria_action" flow action, on the manager the feature registers: it refreshes
    /// the state, starts the next cycle once the fourth round is rewarded, and opens the board
    /// only while the promotion has time left.
    /// </summary>
    [Collection("NetworkConfig")]
    public class ValdariaOpenBoardTests
    {
        /// <summary>
        /// The operation context of the lobby: keeps the operations started on it or as its children.
        /// </summary>
        public class StartedOperations : DispatchProxy
        {
            /// <summary>
            /// Operation types in the order they were started.
            /// </summary>
            public readonly List<Type> Started = new List<Type>();

            /// <summary>
            /// Only StartOperation and StartChildOperation are answered. Any other call on the
            /// context throws with the method's name, so unexpected use fails the test.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (method.Name != "StartOperation" && method.Name != "StartChildOperation")
                    throw new InvalidOperationException(method.Name);
                // The return type is Task<T>, and its argument T is the operation type; for
                // example, Task<ValdariaBoardOperation> records typeof(ValdariaBoardOperation).
                var operation = method.ReturnType.GetGenericArguments()[0];
                Started.Add(operation);
                // Builds a completed Task<T> with a null result through reflection, because T is
                // known only at run time.
                return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(operation)
                    .Invoke(null, new object[] { null });
            }

            /// <summary>Runs a flow action in the lobby; answers the operations it started.</summary>
            public static async Task<List<Type>> By(IFlowAction action)
            {
                // A fresh proxy per call, so the list holds only this action's operations.
                var context = DispatchProxy.Create<IOperationContext, StartedOperations>();
                await action.Execute(new Lobby(context));
                return ((StartedOperations)(object)context).Started;
            }
        }

        /// <summary>
        /// An environment that provides no services: Provides answers false and Provide answers
        /// null.
        /// </summary>
        internal class Lobby : IExecutionEnvironment
        {
            public Lobby(IOperationContext context) { Context = context; }
            public IOperationContext Context { get; }
            public bool Provides<TService>() where TService : class => false;
            public TService Provide<TService>() where TService : class => null;
        }

        /// <summary>
        /// Runs the open action once against a manager over a fresh server. It returns the started
        /// types, the server's own Received list (the same list object, so later requests show up
        /// too) and the manager.
        /// </summary>
        private static async Task<(List<Type> started, List<string> requests, ValdariaManager manager)> Open(params string[] serverBodies)
        {
            GameTimer.SetDefaultPulser(new StillFrames());
            var server = new PluginServer(serverBodies);
            var watchers = new DiceWatchers();
            var api = new ValdaRiaApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), PluginServer.Requests(server));
            var manager = new ValdariaManager(new PluginProperties("features.valdaria.enabled"), api, watchers, watchers,
                new NoFlows(), new ReadyBundles(), new AppPauseResumeAwareTimer(watchers, watchers));
            var started = await StartedOperations.By(new OpenValdariaAction(manager, new FlowActionDescription("open_valdaria_action")));

            return (started, server.Received, manager);
        }

        [Fact]
        public async Task ARewardedFourthRoundStartsTheNextCycleBeforeTheBoardOpens()
        {
            // The first body is the state the action fetches. The second answers the next-cycle
            // request.
            var (started, requests, manager) = await Open(
                "{\"activeRound\":4,\"rewarded\":true,\"draws\":0,\"timeToEnd\":3600000}",
                "{\"activeRound\":0,\"rewarded\":false,\"draws\":0,\"timeToEnd\":3600000}");

            // Exactly two requests, the state first and then the cycle start, both before the
            // board opens.
            Assert.Equal(2, requests.Count);
            Assert.Contains("getChallengeCampaignState", requests[0]);
            Assert.Contains("startNextCycle", requests[1]);
            // The manager takes the cycle's answer as its state, so the round is back to 0.
            Assert.Equal(0, manager.State.ActiveRound);
            Assert.Equal(new[] { typeof(ValdariaBoardOperation) }, started);
            manager.Dispose();
        }

        [Fact]
        public async Task APromotionWithNoTimeLeftOpensNoBoard()
        {
            // With timeToEnd at 0, the state is fetched once and no operation is started.
            var (started, requests, manager) = await Open("{\"activeRound\":2,\"draws\":3,\"timeToEnd\":0}");

            Assert.Single(requests);
            Assert.Empty(started);
            manager.Dispose();
        }
    }
}
