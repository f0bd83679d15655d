/*
 * Hosts the slot game on Android. The constructor builds the file systems, logging and exit
 * manager. OnCreate sets window flags, crash handling and _appsFlyer, and CreateGame builds the
 * advertising manager and the game. Each lifecycle callback updates the static IsVisible flag and
 * raises a matching event for other components. Activity results go first to the billing listener,
 * then to general subscribers. For test runs it writes the latest log, plus a completion marker,
 * to external storage.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Autofac;
using Facebook.Android;
using Solrivex.Common;
using Solrivex.Common.Dev;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Java.Lang;
using MetroLog;
using Pulse;
using Pulse.Platform;
using Pulse.Platform.Android;
using SlotSimulator.Android.Advertising;
using SlotTestEngine;
using Debug = System.Diagnostics.Debug;

namespace SlotSimulator.Android
{
    /// <summary>
    /// SingleTask with a solrivex-offline view filter routes deep links to the running instance.
    /// Orientation and size changes are handled in place, so the game is not recreated.
    /// </summary>
    [Activity(Label = "Snowqueen Slot",
        MainLauncher = true,
        Theme = "@style/Theme.Splash",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        ScreenOrientation = global::Android.Content.PM.ScreenOrientation.SensorLandscape,
        LaunchMode = LaunchMode.SingleTask)]
    [IntentFilter(new[] { Intent.ActionView }, DataScheme = "solrivex-offline", DataHost = "*", Categories = new[] { Intent.CategoryDefault })]
    public class MainActivity : AndroidActivity, IActivityLifecycle, ITestLogManager, IPaymentActivity
    {
        // Static and shared by every instance. It is set true in OnCreate and OnResume and false
        // in OnPause, OnStop and OnDestroy.
        public static bool IsVisible = false;

        private SlotGame _game;

        // Raised by OnActivityResult before Resulted, and the billing facade subscribes to it to
        // complete purchase flows.
        public event Action<int, Result, Intent> HandleActivityResult = (d, e, f) => { };

        // Each event starts with an empty handler, so the lifecycle methods raise them without
        // null checks.
        public event Action<Bundle> Created = d => { };
        public event Action Stopped = () => { };
        public event Action Resumed = () => { };
        public event Action Paused = () => { };
        public event Action Destroyed = () => { };
        public event Action<int, Result, Intent> Resulted = (d, e, f) => { };
        public event Action<Bundle> StateSaved = (d) => { };

        private readonly IDeviceFileSystem _deviceFileSystem;
        private readonly ITestExitManager _exitManager;
        private readonly ILocalFileSystem _localFileSystem;
        private readonly ILaunchOptionsStore _launchOptionsStore;
        private readonly IAdvertisingProvider _advertisingProvider;

        private AdvertisingManager _advertisingManager;

        private AndroidAppsFlyerService _appsFlyer = null;
        // The constructor's parse of its literal succeeds, so the value used from then on is 2.
        private int gameId = 21;
        // Passed to the advertising manager's ApplyConfig in CreateGame.
        private int[] indexAds = { 1 };

        public MainActivity()
        {
            int id;
            if (int.TryParse("2", out id))
            {
                gameId = id;
            }
            _deviceFileSystem = new AndroidDeviceFileSystem();
            _localFileSystem = new LocalFileSystem(_deviceFileSystem, System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
            _launchOptionsStore = new LaunchOptionsStore();
            // The exit manager receives this activity through the AndroidActivity property.
            _exitManager = new AndroidExitManager(AndroidActivity);

            int fb = TestStartupOperation.FakeCall();
            // Logging is set up on the personal folder's file system here; OnCreate later switches
            // it on.
            SolrivexLogManager.Initialize(_localFileSystem);
        }

        public override AndroidPlatformOptions CreatePlatformOptions()
        {
            return new AndroidPlatformOptions()
            {
                ForcedOrientation = ForceOrientation.ForceLandscape
            };
        }

        public override Game CreateGame(IPlatform platform)
        {
            // Advertising is set up in order: register the provider, initialize, then apply the
            // index config, all before the bootstrapper receives the manager. Until this runs
            // _advertisingManager is null, which is why OnResume and OnPause check it.
            _advertisingManager = new AdvertisingManager();
            _advertisingManager.Register(new AndroidChartboostProvider(this));
            _advertisingManager.Init();
            _advertisingManager.ApplyConfig(indexAds);

            var bootstrapper = new AndroidSlotOnlyBootstrapper(this, _deviceFileSystem, _localFileSystem, _launchOptionsStore, _exitManager, _appsFlyer, gameId, _advertisingManager);
            // The game id goes to the game as text and to the bootstrapper as an int.
            _game = new SlotGame(gameId.ToString(), platform, bootstrapper);

            return _game;
        }

        private GameSplash CreateSplash(Game game, RectangleF coordSystem)
        {
            return new AndroidSplash(game, this, "splash_image.png", coordSystem);
        }

        public override void OnBackPressed()
        {
            try
            {
                var builder = new AlertDialog.Builder(this);
                builder.SetMessage("Are you sure you want to exit?");
                builder.SetTitle("Exit Solrivex application?");
                // Yes runs the default back handling, while No or cancelling only closes the
                // dialog and leaves the activity as it is.
                builder.SetPositiveButton("Yes", (s, e) => base.OnBackPressed());
                builder.SetNegativeButton("No", (IDialogInterfaceOnClickListener)null);
                builder.SetCancelable(true);
                builder.Create().Show();
            }
            catch (System.Exception e)
            {
                // If the dialog cannot be shown, the error is logged and the default back handling
                // runs, so the key still responds.
                var log = LogManagerFactory.DefaultLogManager.GetLogger<MainActivity>();
                log.Error("Exception during handling BackPressed: {0}", e);
                base.OnBackPressed();
            }

        }

        public Activity AndroidActivity
        {
            get { return this; }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // On API 28 and up, the window extends into the display cutout on the short edges and
            // runs fullscreen.
            if ((int)Build.VERSION.SdkInt >= 28)
            {
                Window.Attributes.LayoutInDisplayCutoutMode = LayoutInDisplayCutoutMode.ShortEdges;
                Window.AddFlags(WindowManagerFlags.Fullscreen);
            }

            IsVisible = true;

            string hockeyAppId = "YOUR_HOCKEYAPP_APP_ID";
            AndroidCrashHandler.Initialize(this, hockeyAppId, _localFileSystem);

            SolrivexLogManager.Enabled = true;

            // _appsFlyer stays null until this line, and CreateGame hands it to the bootstrapper.
            _appsFlyer = new AndroidAppsFlyerService(this);
            base.OnCreate(savedInstanceState);
            Created(savedInstanceState);
        }

        protected override void OnStop()
        {
            base.OnStop();
            IsVisible = false;
            Stopped();
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (_advertisingManager != null)
            {
                _advertisingManager.OnResume();
            }

            IsVisible = true;
            Resumed();
        }

        protected override void OnPause()
        {
            base.OnPause();

            if (_advertisingManager != null)
            {
                _advertisingManager.OnPause();
            }

            IsVisible = false;
            Paused();
        }

        protected override void OnDestroy()
        {
            // Logging is switched off first, the reverse of OnCreate, which switches it on.
            SolrivexLogManager.Enabled = false;

            base.OnDestroy();
            IsVisible = false;
            Destroyed();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            StateSaved(outState);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Billing listeners receive the result before the general Resulted subscribers.
            HandleActivityResult(requestCode, resultCode, data);
            Resulted(requestCode, resultCode, data);
        }

        public void CaptureLogAsync(Game game, string gameId)
        {
            // Each game id gets its own folder under the external card root, created on first use.
            var directory = "/sdcard/SolrivexSlotsScreenshots/Slot_" + gameId + "/";
            var searchDirectory = directory;
            if (!_localFileSystem.GetDirectory(searchDirectory).Exists)
            {
                _localFileSystem.GetDirectory(searchDirectory).Create();
            }
            // The name is timestamped to the millisecond, so repeated captures go to separate
            // files.
            var logFile = searchDirectory + System.DateTime.Now.ToString("log_yyyy-MM-dd hh-mm-ss.fff") + ".txt";

            // Takes the first entry of what GetLastLogs returns for a count of 1.
            var logBytes = SolrivexLogManager.GetLastLogs(_localFileSystem, 1)[0];
            // 20,480,000 bytes. A 30,000,000-byte log skips 9,520,000 and keeps the last
            // 20,480,000. A shorter log skips nothing.
            var maxBlockSize = 1024 * 20 * 1000;
            logBytes = logBytes.Skip(System.Math.Max(0, logBytes.Length - maxBlockSize)).ToArray();

            // The marker is written right after the log bytes, in the same file.
            var newByteArray = GetBytes("All spins successfully ends");
            var bytesToWrite = logBytes.Concat(newByteArray).ToArray();

            using (var stream = _localFileSystem.GetFile(logFile).Open(OpenFileMode.Append, FileAccessMode.Write))
            {
                // The combined buffer is written in one call.
                stream.Write(bytesToWrite, 0, bytesToWrite.GetLength(0));
            }
        }

        // Copies the string's UTF-16 code units as raw bytes, two per char, so the 27-character
        // marker becomes 54 bytes. No encoder is involved, so the byte order is the platform's
        // own.
        private static byte[] GetBytes(string str)
        {
            var bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
