// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Dice;
using Solrivex.FeaturePlugins.Dice.Actions;
using Solrivex.FeaturePlugins.Dice.InApps;
using Solrivex.FeaturePlugins.Dice.Services;
using Solrivex.FeaturePlugins.Dice.UI;
using Solrivex.Features.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Icedice;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Tests.Network;
using Pulse;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The dice promotion as the lobby wires it: the manager takes its state from the game
    /// server through the icedice API service, and every slot spin reaches it through the
    /// listener it registered with the slot API watcher.
    /// </summary>
    [Collection("NetworkConfig")]
    public class DiceProgressTests
    {
        /// <summary>
        /// The state each test starts from: two dice and progress 40 toward a goal of 100. The
        /// first test's step is measured against these values, and the second test spins exactly
        /// these values back.
        /// </summary>
        private const string ServerState =
            "{\"campaignId\":7,\"diceAttempts\":2,\"nextDiceProgress\":40,\"nextDiceGoal\":100,\"timeToEnd\":3600000}";

        /// <summary>
        /// Builds a manager whose API service answers from the given server states. The booster
        /// test passes two states and refreshes twice, so it relies on the states being answered in
        /// turn. The returned listener is whatever the manager registered with the watchers while
        /// it was being constructed.
        /// </summary>
        private static (DiceManager manager, ISlotsApiListener spins) Dice(params string[] serverStates)
        {
            var api = new IcediceApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), PluginServer.Requests(serverStates));
            // The manager's timers tick on the game's frames; with none, they never fire here.
            GameTimer.SetDefaultPulser(new StillFrames());
            // One watchers object serves as session holder, slot API watcher, resume watcher and
            // relogin service, both for the manager and for both of its timers.
            var watchers = new DiceWatchers();
            var manager = new DiceManager(watchers, new PluginProperties("features.dice.enabled"), new ReadyBundles(),
                new AppPauseResumeAwareTimer(watchers, watchers), new AppPauseResumeAwareTimer(watchers, watchers),
                watchers, new NoPatches(), api);
            // Spins is read now, so the tuple keeps the listener even if a later unregister sets
            // the field to null.
            return (manager, watchers.Spins);
        }

        /// <summary>
        /// The response carries only the dice progress. Awaiting OnSpin lets the manager finish
        /// handling the spin before the test asserts.
        /// </summary>
        private static Task Spin(ISlotsApiListener spins, int dices, double progress, double goal) =>
            spins.OnSpin(new SpinRequest(), new SpinResultResponse<object>
            {
                IceDiceProgress = new IceDiceProgressResponse
                {
                    DiceAttempts = dices, NextDiceProgress = progress, NextDiceGoal = goal, TimeToEnd = 3500000
                }
            });

        [Fact]
        public async Task ASpinThatMovesTheProgressReportsTheStepFromTheServerState()
        {
            var (manager, spins) = Dice(ServerState);
            // Refresh runs before the handler is attached, so the step compares against the server
            // state and any event raised by the refresh itself is not recorded.
            await manager.Refresh();
            var received = new List<DiceReceivedArgs>();
            manager.ProgressReceived += received.Add;

            // From 2 dice, progress 40 of 100 to 3 dice, progress 0 of 120: a dice was won and the
            // next goal is higher.
            await Spin(spins, 3, 0, 120);

            var step = Assert.Single(received);
            Assert.Equal(2, step.PreviousDices);
            Assert.Equal(40, step.PreviousProgress);
            Assert.Equal(100, step.PreviousGoal);
            Assert.Equal(3, step.CurrentDices);
            Assert.Equal(0, step.CurrentProgress);
            Assert.Equal(120, step.CurrentGoal);
            Assert.False(step.IsBooster);
            // The state now holds the spin's values, so the next comparison starts from them.
            Assert.Equal(3, manager.State.DiceAttempts);
            Assert.Equal(120, manager.State.NextDiceGoal);
            manager.Dispose();
        }

        [Fact]
        public async Task ASpinThatChangesNothingRaisesNoProgress()
        {
            var (manager, spins) = Dice(ServerState);
            await manager.Refresh();
            var received = new List<DiceReceivedArgs>();
            manager.ProgressReceived += received.Add;

            // Every value equals the held state (2, 40, 100), so the manager finds no change to
            // report.
            await Spin(spins, 2, 40, 100);

            Assert.Empty(received);
            manager.Dispose();
        }

        /// <summary>
        /// A booster that the server starts after the last one ran out is new: the slot panel
        /// shows its tooltip.
        /// </summary>
        [Fact]
        public async Task ABoosterStartedAfterTheLastOneRanOutIsNew()
        {
            // Two refreshes answer two states that differ only in the booster's time left: 20
            // first, then 600000.
            var (manager, _) = Dice(ServerState.Replace("}", ",\"timeToBoosterEnd\":20}"),
                ServerState.Replace("}", ",\"timeToBoosterEnd\":600000}"));
            await manager.Refresh();
            // Clearing the flag means the assertion below only sees what the second refresh sets.
            manager.HasNewBooster = false;
            // Gives the first booster, with only 20 left, time to run out before the second state
            // arrives, as the test name requires.
            await Task.Delay(100);

            await manager.Refresh();

            Assert.True(manager.HasNewBooster);
            manager.Dispose();
        }

        [Fact]
        public async Task ASpinBeforeAnyServerStateIsIgnored()
        {
            var (manager, spins) = Dice(ServerState);
            var received = new List<DiceReceivedArgs>();
            manager.ProgressReceived += received.Add;

            // No Refresh was made, so there is no state. The spin must neither raise progress nor
            // create a state.
            await Spin(spins, 3, 10, 100);

            Assert.Empty(received);
            Assert.Null(manager.State);
            manager.Dispose();
        }

        /// <summary>
        /// The "dice.popup" flow action opens the board; the in-app message the feature registers
        /// is offered once the server's state has time left.
        /// </summary>
        [Fact]
        public async Task TheBoardOpensFromItsFlowAndItsInAppIsOfferedOnTheServersState()
        {
            // The flow action, run against a recording context, must start exactly one operation
            // of this type.
            Assert.Equal(new[] { typeof(DicePopupOperation) }, await ValdariaOpenBoardTests.StartedOperations.By(new DicePopupAction()));

            using (var container = FeatureJoins.Plugin(new DiceFeature(), new PluginServer(ServerState), new DiceWatchers(),
                       DiceConstants.ClientProperties.Enabled).Build())
            {
                var inApp = container.Resolve<OpenDiceConfiguration>();
                // Before any refresh the manager has no state, so the in-app message is not
                // offered.
                Assert.False(inApp.NeedShowInCampaign(null));

                await container.Resolve<IDiceManager>().Refresh();

                // The refreshed state has time left (3600000), which is what makes the message
                // offered.
                Assert.True(inApp.NeedShowInCampaign(null));
            }
        }
    }

    /// <summary>
    /// The session, the slot API watcher and the watchers the manager's timers register with.
    /// </summary>
    class DiceWatchers : ISessionHolder, ISlotApiWatcher, IAppResumeWatcher, IReloginNotificationService
    {
        /// <summary>
        /// Set by the slot listener registration. Unregistering clears it whatever listener is
        /// passed, so it only ever holds the last registered one.
        /// </summary>
        public ISlotsApiListener Spins;

        public string SessionToken => "s-dice";
        public event Action SessionChanged = () => { };
        public long RequestSequenceNumber { get; private set; }
        /// <summary>
        /// The sequence number starts at zero and changes only through this increment.
        /// </summary>
        public void IncrementRequestSequenceNumber() => RequestSequenceNumber++;

        public void RegisterListener(ISlotsApiListener listener) => Spins = listener;
        public void UnregisterListener(ISlotsApiListener listener) => Spins = null;
        /// <summary>
        /// Resume and relogin listeners are dropped, so pause, resume and relogin never reach the
        /// timers in these tests.
        /// </summary>
        public void RegisterListener(IAppResumeListener listener) { }
        public void UnregisterListener(IAppResumeListener listener) { }
        public void RegisterListener(IReloginListener listener) { }
        public void UnregisterListener(IReloginListener listener) { }
        public void OnReloginStarted() { }
        public void OnReloginCompleted() { }
    }

    class StillFrames : IFramePulse
    {
        /// <summary>
        /// Subscriptions are discarded and no frame is ever raised, which is why timers driven by
        /// GameTimer never tick here.
        /// </summary>
        public event Action<float> FramePulsate { add { } remove { } }
        public float TimeScale { get; set; }
    }

    class ReadyBundles : IDownloadableResourceManager
    {
        public List<DownloadableBundle> Bundles { get; } = new List<DownloadableBundle>();
        /// <summary>
        /// Every bundle counts as ready and waiting completes at once, so nothing a feature does
        /// waits on downloads.
        /// </summary>
        public bool IsBundleReady(string bundleName) => true;
        public event Action<string> BundleReady = b => { };
        public void Initialize() { }
        public Task WaitForBundle(string bundleName) => Task.CompletedTask;
    }

    class NoPatches : IFeaturePatchManager
    {
        public event Action<string> PatchDownloaded = f => { };
        public void Initialize() { }
        /// <summary>
        /// No feature has a patch, and any patch asked about counts as ready.
        /// </summary>
        public bool HasPatch(string featureName) => false;
        public bool IsPatchReady(string featureName) => true;
        public Task<bool> HasPatchForBundle(BundleResourceDownload resourceDownload) => Task.FromResult(false);
        public void OnDownloadComplete(IDownloadTask downloadTask) { }
        public void OnDownloadFailed(IDownloadTask downloadTask) { }
    }
}
