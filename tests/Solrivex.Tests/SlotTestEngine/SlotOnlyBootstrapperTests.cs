using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Autofac;
using Facebook.Android;
using Pulse.Platform;
using Pulse.Platform.Android;
using SlotSimulator.Android;
using SlotTestEngine;
using SlotTestEngine.services;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Tests.Common;
using Solrivex.Tests.Lobby;
using Xunit;

namespace Solrivex.Tests.SlotSimulator
{
    /// <summary>
    /// The container the simulator's game runs on. The game sets the engine's default frame pulser,
    /// which the plugin tests of this collection set too.
    /// </summary>
    [Collection("NetworkConfig")]
    public class SlotOnlyBootstrapperTests : IDisposable
    {
        readonly TempDeviceFileSystem _device = new TempDeviceFileSystem();
        readonly ExitRecorder _exit = new ExitRecorder();

        public void Dispose() => _device.Dispose();

        /// <summary>
        /// The simulator's activity as MainActivity makes its game, on the device stand-in: the
        /// engine's platform, the simulator's bootstrapper and the slot game of its machine.
        /// </summary>
        class SimulatorActivity : AndroidActivity, IPaymentActivity, IActivityLifecycle
        {
            public SlotOnlyBootstrapper Bootstrapper;
            public SlotGame Game;

            public override AndroidPlatformOptions CreatePlatformOptions() =>
                new AndroidPlatformOptions { ForcedOrientation = ForceOrientation.ForceLandscape };

            public override Pulse.Game CreateGame(IPlatform platform) => Game = new SlotGame("2", platform, Bootstrapper);

            public Activity AndroidActivity => this;
            public event Action<int, Result, Intent> HandleActivityResult = delegate { };
            public event Action<Bundle> Created = delegate { };
            public event Action Stopped = delegate { };
            public event Action Resumed = delegate { };
            public event Action Paused = delegate { };
            public event Action Destroyed = delegate { };
            public event Action<int, Result, Intent> Resulted = delegate { };
            public event Action<Bundle> StateSaved = delegate { };
        }

        static void Archive(ZipArchive package, string name, string scene = null)
        {
            using (var entry = package.CreateEntry(name).Open())
            using (var archive = new ZipArchive(entry, ZipArchiveMode.Create))
            {
                if (scene != null)
                {
                    using (var writer = new StreamWriter(archive.CreateEntry("scene.scene").Open()))
                        writer.Write(scene);
                }
            }
        }

        /// <summary>
        /// The game starts as the simulator starts it and builds its container in OnInitialize;
        /// the rest of its start needs art that is not in the tree, so the machine's operation is
        /// made from the container as the start makes it and run on a context whose view shows
        /// nothing. The package holds what is art: a blank splash, machine 2's bundled content
        /// with a preloader scene of the two nodes the preloader looks up, and the blank common
        /// archives the machine manager adds. The run gets to the slot game factory, which has no
        /// game for machine 2.
        /// </summary>
        [Fact]
        public void The_simulators_run_of_machine_2_gets_to_the_slot_game_factory()
        {
            var package = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).ApplicationInfo.SourceDir;
            File.Delete(package);
            using (var zip = ZipFile.Open(package, ZipArchiveMode.Create))
            {
                using (var resolutions = new StreamWriter(zip.CreateEntry("assets/resolutions").Open()))
                    resolutions.WriteLine(1080);
                Archive(zip, "assets/1080/Lobby/splash.zip");
                Archive(zip, "assets/1080/game2/preloader/preloader.zip",
                    @"{ ""nodes"": [ { ""type"": ""progressBar"" }, { ""type"": ""node"", ""properties"": { ""Id"": ""listener"" } },
                        { ""type"": ""node"", ""children"": [0, 1] } ] }");
                foreach (var common in new[] { "Lobby/GameCommon/slotsCommon.zip", "config.zip", "Lobby/BigWin.zip", "Lobby/Features/BuySlotFeature/BuySlotFeaturePopups.zip" })
                    Archive(zip, "assets/1080/" + common);
            }
            var activity = new SimulatorActivity();
            var bootstrapper = activity.Bootstrapper = new AndroidSlotOnlyBootstrapper(activity, _device, _device.Local(),
                new LaunchOptionsStore(), _exit, new AndroidAppsFlyerService(activity), 2, new AdvertisingManager());
            // The engine's platform makes its view's context the thread's own.
            var threadContext = SynchronizationContext.Current;
            try
            {
                activity.PerformCreate(null);
                activity.PerformStart();
                activity.PerformResume();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(threadContext);
            }

            using (activity.Game)
            {
                Assert.True(bootstrapper.Initialized);
                // One predefined service answers the slots' calls and their technical data.
                var slots = bootstrapper.Scope.Resolve<ISlotsApiService>();
                Assert.IsType<PredefinedSlotApiService>(slots);
                Assert.Same(slots, bootstrapper.Scope.Resolve<IPredefinedSlotApiService>());
                Assert.Same(slots, bootstrapper.Scope.Resolve<IPredefinedTechnicalData>());
                // A machine's constructor (BaseSlotGame's) takes its own service container from here.
                Assert.IsType<Solrivex.Machines.Slots.ServiceContainerProvider>(bootstrapper.Scope.Resolve<reelengine.pcl.DefaultGame.IServiceContainerProvider>());
                var context = bootstrapper.Scope.Resolve<IOperationContext>(new PositionalParameter(0, HighRollerTooltipActionTests.Recorder<IViewContext>.Create(out _)));
                var operation = context.InitOperation<TestGameOperation>(new Machine { Id = "2" });
                Task run = null;
                // The operation runs on the UI thread, as the game starts it, and moves between it
                // and the game's context, which the UI thread's queue runs.
                var main = (MainThreadContext)Application.SynchronizationContext;
                main.Post(_ => run = context.StartOperation(operation), null);
                var end = DateTime.UtcNow.AddSeconds(30);
                while ((run == null || !run.IsCompleted) && DateTime.UtcNow < end)
                {
                    // The game's own start ends at its art (the splash's scenes, the lobby's Common.zip).
                    try
                    {
                        main.RunPending();
                    }
                    catch (Exception)
                    {
                    }
                    Thread.Sleep(10);
                }

                var error = Assert.Throws<ArgumentException>(() => run.GetAwaiter().GetResult());
                Assert.StartsWith("No slot game is registered for machine 2", error.Message);
            }
        }

        [Fact]
        public void Game_9_is_answered_by_the_collapsing_variant_and_the_run_ends_through_the_exit_manager_given()
        {
            using (var bootstrapper = NewBootstrapper(9))
            {
                bootstrapper.Initialize(null);

                Assert.IsType<PredefinedCollapsingSlotApiService>(bootstrapper.Scope.Resolve<ISlotsApiService>());
                Assert.Same(_exit, bootstrapper.Scope.Resolve<ITestExitManager>());
            }
        }

        SlotOnlyBootstrapper NewBootstrapper(int gameId) =>
            new SlotOnlyBootstrapper(_device, _device.Local(), new LaunchOptionsStore(), _exit, gameId, new AdvertisingManager(), "com.solrivex.simulator");
    }
}
