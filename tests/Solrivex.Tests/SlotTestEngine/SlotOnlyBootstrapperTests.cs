using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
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
using Solrivex.Machines;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Tests.Common;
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

        /// <summary>
        /// The game starts as the simulator starts it and builds its container in OnInitialize;
        /// the rest of its start needs art that is not in the tree (the package holds only the
        /// display's height and a blank splash archive, which the game opens first), so the
        /// machine's operation is made from the container as the start makes it, on a context
        /// without a view (a view's spinner is art too).
        /// </summary>
        [Fact]
        public void The_simulators_container_creates_the_game_operation_of_its_machine()
        {
            var package = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).ApplicationInfo.SourceDir;
            File.Delete(package);
            using (var zip = ZipFile.Open(package, ZipArchiveMode.Create))
            {
                using (var resolutions = new StreamWriter(zip.CreateEntry("assets/resolutions").Open()))
                    resolutions.WriteLine(1080);
                using (var splash = zip.CreateEntry("assets/1080/Lobby/splash.zip").Open())
                using (new ZipArchive(splash, ZipArchiveMode.Create))
                {
                }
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
                var context = bootstrapper.Scope.Resolve<IOperationContext>(new PositionalParameter(0, null));

                var operation = context.InitOperation<TestGameOperation>(new Machine { Id = "2" });

                Assert.Equal("2", operation.MachineInfo.Id);
                Assert.IsType<GameLauncher>(bootstrapper.Scope.Resolve<IGameLauncher>());
            }
        }

        [Fact]
        public void Game_9_is_answered_by_the_collapsing_variant()
        {
            using (var bootstrapper = NewBootstrapper(9))
            {
                bootstrapper.Initialize(null);

                Assert.IsType<PredefinedCollapsingSlotApiService>(bootstrapper.Scope.Resolve<ISlotsApiService>());
            }
        }

        SlotOnlyBootstrapper NewBootstrapper(int gameId) =>
            new SlotOnlyBootstrapper(_device, _device.Local(), new LaunchOptionsStore(), _exit, gameId, new AdvertisingManager(), "com.solrivex.simulator");
    }
}
