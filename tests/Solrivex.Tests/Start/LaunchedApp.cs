using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Views;
using Autofac;
using GameServer;
using OpenTK.Platform.Android;
using Solrivex.Android.Common;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Login;
using Solrivex.Lobby.Common;
using Solrivex.Network.Api;
using Solrivex.Shared.Constants;
using Solrivex.Tests.Lobby;

namespace Solrivex.Tests.Start
{
    /// <summary>
    /// The app (009, loaded from its build output) launched in-process on the device stand-ins: its
    /// own MainActivity, on a device home of its own (its personal folder is the app's data folder,
    /// as the device host gives it), with the game-server stand-in as its stage. What the game reads
    /// at its start (Local, Settings) may be written before Launch. NetworkConfig and the home are
    /// process-wide: their users run in the "NetworkConfig" collection.
    /// </summary>
    class LaunchedApp : IDisposable
    {
        readonly string _home = System.Environment.GetEnvironmentVariable("HOME");
        readonly string _device = Path.Combine(Path.GetTempPath(), "solrivex-device-" + Guid.NewGuid().ToString("N"));
        readonly CancellationTokenSource _stop = new CancellationTokenSource();
        public readonly GameServerStandIn Server = new GameServerStandIn(FreePort());
        public readonly LocalFileSystem Local;
        public readonly SettingsManager Settings;

        public LaunchedApp()
        {
            Server.Start();
            NetworkConfig.SetStage(Server.BaseAddress);
            Directory.CreateDirectory(Path.Combine(_device, "Documents"));
            System.Environment.SetEnvironmentVariable("HOME", _device);
            Local = new LocalFileSystem(new AndroidDeviceFileSystem(), System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
            Settings = new SettingsManager(Local, new FileSystemLock());
        }

        public void Dispose()
        {
            _stop.Cancel();
            Server.Dispose();
            NetworkConfig.SetStage(Constants.Stages[0].StageAddress);
            System.Environment.SetEnvironmentVariable("HOME", _home);
            // The app's own background work may still read its storage; it goes when the run ends.
            AppDomain.CurrentDomain.ProcessExit += (_, _) => Directory.Delete(_device, true);
        }

        /// <summary>The app (009) as the device has it installed.</summary>
        internal static Assembly App()
        {
            var testOutput = Path.GetDirectoryName(typeof(LaunchedApp).Assembly.Location);
            var configuration = new DirectoryInfo(testOutput).Parent.Name;
            var root = Path.GetFullPath(Path.Combine(testOutput, "..", "..", "..", "..", ".."));
            return Assembly.LoadFrom(Path.Combine(root, "Solrivex.Android", "bin", configuration, "net10.0", "Solrivex.Android.dll"));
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
                Activity activity = null;
                try
                {
                    activity = (Activity)Activator.CreateInstance(app.GetType("Solrivex.Android.MainActivity"));
                    activity.PerformCreate(null);
                    activity.PerformStart();
                    activity.PerformResume();
                    launched.TrySetResult((SolrivexGame)typeof(MainActivityBase).GetField("_game", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(activity));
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
                        (((ViewGroup)activity.Window.DecorView).GetChildAt(0) as AndroidGameView)?.Tick();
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

        /// <summary>
        /// Launches the game with a guest sign-in stored as an earlier start leaves it ("authorization"
        /// settings, type SA) and signs in as the start does (StartupOperation: SafeLoginOperation of
        /// LoginOperation, with the background initialization), in a root operation context that
        /// shows nothing; answers the game once that initialization has finished.
        /// </summary>
        public async Task<SolrivexGame> SignInAsGuest(string authorizationKey)
        {
            var stored = Settings.GetMainSection(AuthorizationHolder.AuthorizationSettings);
            stored.Set(AuthorizationHolder.AuthorizationKey, authorizationKey);
            stored.Set(AuthorizationHolder.TypeKey, AuthorizationHolder.AuthorizationTypeSA);
            var game = await Launch();
            var scope = game.CurrentScope;
            await new ContextsShowingNothing(scope).Create().StartOperation<SafeLoginOperation<LoginOperation>>(true).WaitAsync(TimeSpan.FromSeconds(60));
            await scope.Resolve<IDelayedInitialization>().InitializationTask.WaitAsync(TimeSpan.FromSeconds(60));
            return game;
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// The app's operation contexts on view contexts that show nothing: their spinner's scene
    /// (Common.zip) is not in the tree. The contexts they start for their operations are made the
    /// same way.
    /// </summary>
    class ContextsShowingNothing : IOperationContextFactory
    {
        readonly ILifetimeScope _scope;

        public ContextsShowingNothing(ILifetimeScope scope) => _scope = scope;

        public IOperationContext Create() => _scope.Resolve<IOperationContext>(
            new PositionalParameter(0, HighRollerTooltipActionTests.Recorder<IViewContext>.Create(out _)),
            TypedParameter.From<IOperationContextFactory>(this),
            TypedParameter.From(HighRollerTooltipActionTests.Recorder<IViewContextManager>.Create(out _)));

        public Task<IOperationContext> CreateOperationContext(bool showSpinner = true) => Task.FromResult(Create());
    }
}
