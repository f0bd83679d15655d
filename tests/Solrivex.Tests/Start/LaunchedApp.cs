using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Facebook.Android;
using GameServer;
using OpenTK.Platform.Android;
using Pulse;
using Pulse.Platform;
using Pulse.Platform.Android;
using Solrivex.Android.Common;
using Solrivex.Android.Common.Payments;
using Solrivex.Common;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Features.SocialGifts;
using Solrivex.Lobby.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Shared.Constants;
using Solrivex.Tests.Common;

namespace Solrivex.Tests.Start
{
    /// <summary>
    /// The app (009's AndroidBootstrapper, loaded from its build output) launched in-process on the
    /// device stand-ins, with a device storage of its own and the game-server stand-in as its
    /// stage. What the game reads at its start (Local, Settings) may be written before Launch.
    /// NetworkConfig is process-wide: its users run in the "NetworkConfig" collection.
    /// </summary>
    class LaunchedApp : IDisposable
    {
        /// <summary>The app's main activity as far as the game needs it: its platform and its game.</summary>
        class Device : AndroidActivity, IActivityLifecycle, IPaymentActivity
        {
            private readonly Func<Activity, Bootstrapper> _bootstrapper;
            private readonly LocalFileSystem _local;
            private readonly SettingsManager _settings;

            public Device(Func<Activity, Bootstrapper> bootstrapper, LocalFileSystem local, SettingsManager settings)
            {
                _bootstrapper = bootstrapper;
                _local = local;
                _settings = settings;
            }

            public SolrivexGame Game;

            public event Action<Bundle> Created = delegate { };
            public event Action Stopped = delegate { };
            public event Action Resumed = delegate { };
            public event Action Paused = delegate { };
            public event Action Destroyed = delegate { };
            public event Action<int, Result, Intent> Resulted = delegate { };
            public event Action<Bundle> StateSaved = delegate { };
            public event Action<int, Result, Intent> HandleActivityResult = delegate { };

            public Activity AndroidActivity => this;

            public override AndroidPlatformOptions CreatePlatformOptions() => new AndroidPlatformOptions();

            public override Game CreateGame(IPlatform platform) =>
                Game = new SolrivexGame(platform, _bootstrapper(this), _local, _settings, new JsonSerializer());
        }

        readonly TempDeviceFileSystem _device = new TempDeviceFileSystem();
        readonly CancellationTokenSource _stop = new CancellationTokenSource();
        public readonly GameServerStandIn Server = new GameServerStandIn(FreePort());
        public readonly LocalFileSystem Local;
        public readonly SettingsManager Settings;

        public LaunchedApp()
        {
            Server.Start();
            NetworkConfig.SetStage(Server.BaseAddress);
            Local = _device.Local();
            Settings = new SettingsManager(Local, new FileSystemLock());
        }

        public void Dispose()
        {
            _stop.Cancel();
            Server.Dispose();
            NetworkConfig.SetStage(Constants.Stages[0].StageAddress);
            _device.Dispose();
        }

        /// <summary>The app (009) as the device has it installed.</summary>
        internal static Assembly App()
        {
            var testOutput = Path.GetDirectoryName(typeof(LaunchedApp).Assembly.Location);
            var configuration = new DirectoryInfo(testOutput).Parent.Name;
            var root = Path.GetFullPath(Path.Combine(testOutput, "..", "..", "..", "..", ".."));
            return Assembly.LoadFrom(Path.Combine(root, "009_SolrivexAndroid", "bin", configuration, "net10.0", "Solrivex.Android.dll"));
        }

        /// <summary>
        /// Launches the game's activity on a UI thread of its own, which runs the posted work and the
        /// game view's frames as the device does; answers the game once its container is built.
        /// </summary>
        public async Task<SolrivexGame> Launch()
        {
            var app = App();
            // The package holds what the game reads before anything else, as the device host makes it.
            var package = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, PackageInfoFlags.Configurations).ApplicationInfo.SourceDir;
            File.Delete(package);
            using (var zip = ZipFile.Open(package, ZipArchiveMode.Create))
            using (var resolutions = new StreamWriter(zip.CreateEntry("assets/resolutions").Open()))
                resolutions.WriteLine(Application.Context.Resources.DisplayMetrics.HeightPixels);
            var launched = new TaskCompletionSource<SolrivexGame>(TaskCreationOptions.RunContinuationsAsynchronously);
            var ui = new Thread(() =>
            {
                Device device = null;
                try
                {
                    device = new Device(activity => (Bootstrapper)Activator.CreateInstance(app.GetType("Solrivex.Android.AndroidBootstrapper"),
                        activity, _device, Local, new FileSystemLock(), Settings, new JsonSerializer(), new AndroidAppsFlyerService(activity, true),
                        new LaunchOptionsStore(), new DeepLinkProcessor(new LaunchOptionsStore(), SocialGiftsSource.Instance), new FacebookEventsLogger(activity)),
                        Local, Settings);
                    device.PerformCreate(null);
                    device.PerformStart();
                    device.PerformResume();
                    launched.TrySetResult(device.Game);
                }
                catch (Exception e)
                {
                    launched.TrySetException(e);
                    return;
                }
                var main = (MainThreadContext)Application.SynchronizationContext;
                while (!_stop.IsCancellationRequested)
                {
                    // The game's own start ends at the splash, whose archive the tree does not hold.
                    try
                    {
                        main.RunPending();
                        (((ViewGroup)device.Window.DecorView).GetChildAt(0) as AndroidGameView)?.Tick();
                    }
                    catch (Exception)
                    {
                    }
                    Thread.Sleep(10);
                }
            }) { IsBackground = true };
            ui.Start();
            var game = await launched.Task.WaitAsync(TimeSpan.FromSeconds(30));
            await game.BootstrapperInitializedTask.WaitAsync(TimeSpan.FromSeconds(60));
            return game;
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
