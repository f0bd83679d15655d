// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Puzzle;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Tests.Network;
using Pulse;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The puzzle event as the feature registers it: the service takes its state from the game
    /// server through the puzzle API service, and slot spins bring it chips through the listener
    /// it registered with the slot API watcher.
    /// </summary>
    [Collection("NetworkConfig")]
    public class PuzzleHlChipsTests
    {
        /// <summary>
        /// Chips 2 and 3 give a starting count of 5. A spin only counts when its headline matches
        /// PUZZLE_HEADLINE.
        /// </summary>
        private const string ServerState =
            "{\"chips\":{\"CHIP_1\":2,\"CHIP_2\":3},\"headlineName\":\"PUZZLE_HEADLINE\",\"timeToEnd\":3600000}";

        /// <summary>
        /// Takes the request service as a parameter so one test can put a failing fake server under
        /// the API service in place of the plugin server.
        /// </summary>
        private static (PuzzleHlService service, DiceWatchers watchers) Puzzle(ApiRequestService requests)
        {
            GameTimer.SetDefaultPulser(new StillFrames());
            var watchers = new DiceWatchers();
            var api = new PuzzleApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), requests);
            // The watchers object is passed in two roles and also backs the timer.
            var service = new PuzzleHlService(new PluginProperties("features.puzzleHl.enabled"), new ReadyBundles(), api,
                watchers, watchers, new SteadyConnection(), new StoredPropertiesInMemory(), new NoPatches(),
                new AppPauseResumeAwareTimer(watchers, watchers), new SignedInHolder());
            return (service, watchers);
        }

        /// <summary>
        /// A spin response carrying only chip info: headline, chip type and amount.
        /// </summary>
        private static Task Spin(DiceWatchers watchers, string headline, string chip, int amount) =>
            watchers.Spins.OnSpin(new SpinRequest(), new SpinResultResponse<object>
            {
                CashInVegasInfo = new CashInVegasInfoDTO { HeadlineName = headline, ChipType = chip, Amount = amount }
            });

        [Fact]
        public async Task ChipsFromASpinOfThePuzzleHeadlineAreAddedToTheirType()
        {
            var (service, watchers) = Puzzle(PluginServer.Requests(ServerState));
            await service.Refresh();
            var received = new List<int>();
            service.ChipReceived += received.Add;

            // 4 CHIP_2 chips on the puzzle headline bring CHIP_2 from 3 to 7 and the total from 5
            // to 9. The event reports the amount added, 4.
            await Spin(watchers, "PUZZLE_HEADLINE", "CHIP_2", 4);

            Assert.Equal(new[] { 4 }, received);
            Assert.Equal(7, service.State.Chips["CHIP_2"]);
            Assert.Equal(9, service.ChipCount);
            service.Dispose();
        }

        [Fact]
        public async Task ChipsOfAnotherHeadlineAreNotCounted()
        {
            var (service, watchers) = Puzzle(PluginServer.Requests(ServerState));
            await service.Refresh();
            var received = new List<int>();
            service.ChipReceived += received.Add;

            // The headline differs from the state's, so nothing is added and the count stays at 2
            // plus 3.
            await Spin(watchers, "CASH_IN_VEGAS", "CHIP_2", 4);

            Assert.Empty(received);
            Assert.Equal(5, service.ChipCount);
            service.Dispose();
        }

        [Fact]
        public async Task APieceAlreadyOpenedOnTheServerComesBackAsItsOwnError()
        {
            // Every request gets HTTP 400 with an error body whose code is 409 and whose message
            // is puzzle_already_opened.
            var server = new FakeServer(HttpStatusCode.BadRequest, "{\"error\":{\"code\":409,\"message\":\"puzzle_already_opened\"}}");
            // No Refresh is made, so the call under test is the first request the fake server
            // receives.
            var (service, _) = Puzzle(new ApiRequestService(new JsonSerializer(), new FakeServerClientFactory(server),
                new RequestSynchronizer(new RequestSynchronizerConfig())));

            // ThrowsAnyAsync also accepts types derived from BaseApiException. The exact type is
            // then checked by name.
            var e = await Assert.ThrowsAnyAsync<BaseApiException>(() => service.Progress(3));

            Assert.Equal("PuzzleAlreadyOpenedException", e.GetType().Name);
            // The request body must carry the piece id passed to Progress.
            Assert.Contains("\"puzzleId\":3", server.Body);
            service.Dispose();
        }
    }

    /// <summary>
    /// A player signed in with a device key.
    /// </summary>
    class SignedInHolder : IAuthorizationHolder
    {
        /// <summary>
        /// No authorization result, but a stored key, user ids and a platform that never change.
        /// </summary>
        public DeviceAuthorizationResult GetAutorizationResult() => null;
        public StoredAuthorization GetAuthorizationKey() => new StoredAuthorization("key-1", "SA", null);
        public void RemoveAuthorizationKey() { }
        public void SetAuthorization(DeviceAuthorizationResult authorization) { }
        public void ResetFirstAuth() { }
        public bool IsStandAlone => true;
        public bool IsFacebook => false;
        public bool IsFirstLogin => false;
        public bool IsFirstGameSession => false;
        public string AuthId => "auth-1";
        public string UserId => "user-1";
        public event Action AuthorizationChanged = () => { };
        public string PlatformId => "android";
    }

    class SteadyConnection : IConnectionTypeProvider
    {
        /// <summary>
        /// The connection never changes: the event is never raised and the type is always WiFi.
        /// </summary>
        public event Action<ConnectionType> ConnectionTypeChange = c => { };
        public ConnectionType ConnectionType => ConnectionType.WiFi;
    }

    /// <summary>
    /// Stored properties kept in memory for the test's lifetime.
    /// </summary>
    class StoredPropertiesInMemory : IStoredProperties
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        /// <summary>
        /// A later save overwrites an earlier one. The owner argument is ignored, so every owner
        /// shares one key space.
        /// </summary>
        public Task SaveProperty(string key, string value, BelongsTo belongsTo = BelongsTo.User)
        {
            _values[key] = value;
            return Task.CompletedTask;
        }

        public Task RefreshProperties() => Task.CompletedTask;

        /// <summary>
        /// Stored strings are turned into T by Convert.ChangeType, e.g. "5" becomes 5 for int. An
        /// absent key returns def, and a string that cannot be converted throws.
        /// </summary>
        public T GetClientProperty<T>(string key, T def = default) =>
            _values.TryGetValue(key, out var v) ? (T)Convert.ChangeType(v, typeof(T)) : def;

        /// <summary>
        /// Saves exactly as SaveProperty does.
        /// </summary>
        public Task SavePropertySafe(string key, string value, BelongsTo belongsTo = BelongsTo.User) => SaveProperty(key, value, belongsTo);
    }
}
