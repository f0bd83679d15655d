// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.ValdaRia;
using Solrivex.Network.Http;
using Solrivex.Tests.Network;
using Pulse;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The bingo promotion as the feature registers it: the manager takes its state from the game
    /// server through the valdaRia API service, and every slot spin reaches it through the
    /// listener it registered with the slot API watcher.
    /// </summary>
    [Collection("NetworkConfig")]
    public class ValdariaDrawsTests
    {
        /// <summary>
        /// Round 1 with 5 draws and 0.2 progress, the baseline that the spin and refresh tests
        /// measure from.
        /// </summary>
        private const string FiveDraws =
            "{\"activeRound\":1,\"draws\":5,\"relativeRoundProgress\":0.2,\"timeToEnd\":3600000}";

        /// <summary>
        /// Builds the manager over a fresh server made from the bodies. The server is not returned,
        /// so these tests check only the manager's events and state.
        /// </summary>
        private static (ValdariaManager manager, ISlotsApiListener spins) Valdaria(params string[] serverBodies)
        {
            GameTimer.SetDefaultPulser(new StillFrames());
            var watchers = new DiceWatchers();
            var api = new ValdaRiaApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), PluginServer.Requests(serverBodies));
            var manager = new ValdariaManager(new PluginProperties("features.valdaria.enabled"), api, watchers, watchers,
                new NoFlows(), new ReadyBundles(), new AppPauseResumeAwareTimer(watchers, watchers));
            return (manager, watchers.Spins);
        }

        [Fact]
        public async Task ASpinThatBringsDrawsReportsTheNewDrawsAndRoundProgress()
        {
            var (manager, spins) = Valdaria(FiveDraws);
            await manager.Refresh();
            var updates = new List<Tuple<double, int>>();
            manager.ProgressUpdate += (progress, draws) => updates.Add(Tuple.Create(progress, draws));

            // The spin brings 7 draws at 0.4 progress. From the 5 draws already held, the report
            // is progress 0.4 and 7 − 5 = 2 new draws.
            await spins.OnSpin(new SpinRequest(), new SpinResultResponse<object>
            {
                ValdaRiaProgress = new ValdaRiaProgressDTO { Draws = 7, RelativeRoundProgress = 0.4 }
            });

            var update = Assert.Single(updates);
            Assert.Equal(0.4, update.Item1);
            Assert.Equal(2, update.Item2);
            // The state keeps the spin's total, so the next spin is compared against 7.
            Assert.Equal(7, manager.State.Draws);
            manager.Dispose();
        }

        [Fact]
        public async Task ASpinBeforeAnyServerStateIsIgnored()
        {
            // Refresh is not called, so the manager has no state when the spin arrives.
            var (manager, spins) = Valdaria(FiveDraws);
            var updates = 0;
            manager.ProgressUpdate += (progress, draws) => updates++;

            await spins.OnSpin(new SpinRequest(), new SpinResultResponse<object>
            {
                ValdaRiaProgress = new ValdaRiaProgressDTO { Draws = 7 }
            });

            Assert.Equal(0, updates);
            // The spin's progress is not used to build a state.
            Assert.Null(manager.State);
            manager.Dispose();
        }

        [Fact]
        public async Task RefreshingDrawsAfterAPurchaseReportsOnlyWhenTheServerHoldsMore()
        {
            // Refresh takes the 3-draw body. The first RefreshDraws gets 5 draws (2 more). The
            // second gets 5 again (none more).
            var (manager, _) = Valdaria(
                "{\"activeRound\":1,\"draws\":3,\"timeToEnd\":3600000}",
                FiveDraws,
                FiveDraws);
            await manager.Refresh();
            var updates = new List<int>();
            manager.ProgressUpdate += (progress, draws) => updates.Add(draws);

            Assert.True(await manager.RefreshDraws());
            Assert.False(await manager.RefreshDraws());

            // There is one report only, of 5 − 3 = 2 draws, because the second refresh found no
            // increase.
            Assert.Equal(new List<int> { 2 }, updates);
            Assert.Equal(5, manager.State.Draws);
            manager.Dispose();
        }
    }

    /// <summary>
    /// The game server of a plugin: answers the requests with the given bodies in turn, the last
    /// one again once they run out.
    /// </summary>
    class PluginServer : HttpMessageHandler
    {
        /// <summary>
        /// _bodies holds the replies still to send, and _last holds the reply sent most recently.
        /// </summary>
        private readonly Queue<string> _bodies;
        private string _last;
        /// <summary>
        /// Every request as "URI body", in arrival order. One list is shared by all clients made
        /// over this server.
        /// </summary>
        public readonly List<string> Received = new List<string>();

        public PluginServer(params string[] bodies)
        {
            _bodies = new Queue<string>(bodies);
        }

        /// <summary>
        /// Wraps a new server that the caller never sees, for tests that check only the manager.
        /// </summary>
        public static ApiRequestService Requests(params string[] bodies) => Requests(new PluginServer(bodies));

        /// <summary>
        /// Builds a request service whose HttpClients all send to this one server.
        /// </summary>
        public static ApiRequestService Requests(PluginServer server) =>
            new ApiRequestService(new JsonSerializer(), new PluginServerClientFactory(server),
                new RequestSynchronizer(new RequestSynchronizerConfig()));

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The body is read before anything is recorded, so Received holds exactly what was
            // sent.
            var body = await request.Content.ReadAsStringAsync();
            // The lock keeps requests that arrive at the same time from adding to the list at
            // once.
            lock (Received)
                Received.Add(request.RequestUri.OriginalString + " " + body);
            lock (_bodies)
                _last = _bodies.Count > 0 ? _bodies.Dequeue() : _last;
            // Every request gets status OK and the reply is labelled as JSON.
            return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(_last, Encoding.UTF8, "application/json") };
        }
    }

    class PluginServerClientFactory : IHttpClientFactory
    {
        private readonly PluginServer _server;
        public PluginServerClientFactory(PluginServer server) { _server = server; }
        /// <summary>
        /// Passing false means disposing a client leaves the shared server and its Received list
        /// intact.
        /// </summary>
        public HttpClient CreateHttpClient() => new HttpClient(_server, false);
    }

    /// <summary>
    /// Client properties with the given feature flags switched on, or from a dictionary; every
    /// other key gives its default.
    /// </summary>
    class PluginProperties : IClientProperties
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public PluginProperties(Dictionary<string, string> values)
        {
            // The given dictionary is kept, not copied, so SetLocal writes into the caller's
            // dictionary.
            _values = values;
        }

        public PluginProperties(params string[] enabledFlags)
        {
            // Each named flag maps to the string "true"; any other key stays absent.
            foreach (var flag in enabledFlags)
                _values[flag] = "true";
        }

        /// <summary>
        /// Reports the current time on every read.
        /// </summary>
        public DateTime LastRefresh => DateTime.Now;
        public void ResetData() { }
        public void UpdateProperties(List<ClientConfigPropertyDTO> properties, bool shouldRemove = true) { }
        public event Action<string, string, string> PropertyChanged = (a, b, c) => { };
        public event Action PropertiesUpdated = () => { };
        public string this[string key] => Get(key);
        public string Get(string key) => _values.TryGetValue(key, out var v) ? v : null;
        public T Get<T>(string key) => Get(key, default(T));
        /// <summary>
        /// The stored string goes through Convert.ChangeType, so "true" reads as true for
        /// Get&lt;bool&gt;. A missing key gives def, and through the overload above default(T),
        /// which is false for bool.
        /// </summary>
        public T Get<T>(string key, T def) => _values.TryGetValue(key, out var v) ? (T)Convert.ChangeType(v, typeof(T)) : def;
        public bool KeyExists(string key) => _values.ContainsKey(key);
        public void SetLocal<T>(string key, T value) => _values[key] = Convert.ToString(value);
    }

    /// <summary>
    /// A lobby with no flow running: a scheduled flow is refused and an executed one ends at once.
    /// </summary>
    class NoFlows : IFlowCoordinator
    {
        /// <summary>
        /// Records flows that are started and flows that are executed, in call order.
        /// </summary>
        public readonly List<FlowDescription> Executed = new List<FlowDescription>();

        public void StartFlow(FlowDescription flowDescription) => Executed.Add(flowDescription);

        public Task<FlowContext> ExecuteFlow(FlowDescription flowDescription)
        {
            Executed.Add(flowDescription);
            // The flow completes at once with a null context.
            return Task.FromResult<FlowContext>(null);
        }

        public bool HasRunningFlows => false;
        /// <summary>
        /// Scheduling after a running flow is always refused.
        /// </summary>
        public bool ScheduleAfterRunningFlow(FlowDescription flowDescription) => false;
        public bool HasPopupFlows() => false;
        public bool LobbyIsActive => true;
    }
}
