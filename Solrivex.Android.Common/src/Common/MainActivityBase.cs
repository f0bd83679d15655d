/*
 * Base Android activity that sets up file system, settings, logging and crash reporting, creates
 * the game through a subclass-supplied Bootstrapper and routes each lifecycle callback to events.
 * Incoming intents, both at creation and as new intents, go through ProcessIntent, which handles
 * app links before push extras and hands results to DeepLinkProcessor, LaunchOptionsStore and
 * SocialGiftsSource. Branch reports its session back via InitSessionComplete or
 * SessionRequestError. Pausing schedules a timed finish that resuming cancels, and _pauseCounter
 * lets a self-started link reopen pass through without counting as an app pause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using BranchXamarinSDK;
using Facebook.Android;
using Facebook.Common;
using Solrivex.Android.Common.Payments;
using Solrivex.Common;
using Solrivex.Common.Attribution;
using Solrivex.Common.Dev;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Features.SocialGifts;
using Solrivex.Lobby.Common;
using Solrivex.Lobby.Lobby;
using Solrivex.Network;
using MetroLog;
using Pulse;
using Pulse.Platform;
using Pulse.Platform.Android;

namespace Solrivex.Android.Common;

public abstract class MainActivityBase : AndroidActivity, IActivityLifecycle, IPaymentActivity, IBranchSessionInterface
{
    public const string ChannelId = "solrivex.android.channels.default";

    /// <summary>
    /// Static and set true on create and resume, false on pause, stop and destroy.
    /// </summary>
    public static bool IsVisible;

    private SolrivexGame _game;

    /// <summary>
    /// Pause/resume callbacks still to be ignored after ProcessAppLink reopens a link itself.
    /// </summary>
    private int _pauseCounter;

    protected readonly IDeviceFileSystem _deviceFileSystem;

    protected readonly ILocalFileSystem _localFileSystem;

    protected static IFileSystemLock _fileSystemLock;

    protected static ISettingsManager _settingsManager;

    protected static ISerializer _serializer;

    protected readonly ILaunchOptionsStore _launchOptionsStore;

    protected IFbLogger _fbLogger;

    protected AndroidAppsFlyerService _appsFlyer;

    protected readonly ILogger Log;

    protected readonly DeepLinkProcessor _deepLinkProcessor;

    /// <summary>
    /// Set once exit is confirmed so later back presses skip the dialog.
    /// </summary>
    private bool _backPressed;

    private CancellationTokenSource _cancellationTokenSource;

    public string PushNotificationGiftId { get; set; }

    public bool StartedFromPush { get; set; }

    /// <summary>
    /// Each event starts with an empty delegate, so raising it without subscribers does not throw.
    /// </summary>
    public event Action<int, Result, Intent> HandleActivityResult = delegate
    {
    };

    public event Action<Bundle> Created = delegate
    {
    };

    public event Action Stopped = delegate
    {
    };

    public event Action Resumed = delegate
    {
    };

    public event Action Paused = delegate
    {
    };

    public event Action Destroyed = delegate
    {
    };

    public event Action<int, Result, Intent> Resulted = delegate
    {
    };

    public event Action<Bundle> StateSaved = delegate
    {
    };

    public MainActivityBase()
    {
        AndroidCrashHandler.Enabled = true;
        _deviceFileSystem = new AndroidDeviceFileSystem();
        _localFileSystem = new LocalFileSystem(_deviceFileSystem, System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
        // The lock, settings manager and serializer are static, so each construction replaces the
        // shared instances.
        _fileSystemLock = new FileSystemLock();
        _settingsManager = new SettingsManager(_localFileSystem, _fileSystemLock);
        _serializer = new JsonSerializer();
        _launchOptionsStore = new LaunchOptionsStore();
        // Logging setup errors are swallowed so construction continues; Log is fetched afterwards
        // either way.
        try
        {
            SolrivexLogManager.Initialize(_localFileSystem);
        }
        catch
        {
        }

        Log = LogManagerFactory.DefaultLogManager.GetLogger("MainActivity");
        _deepLinkProcessor = new DeepLinkProcessor(_launchOptionsStore, SocialGiftsSource.Instance);
    }

    public override AndroidPlatformOptions CreatePlatformOptions()
    {
        return new AndroidPlatformOptions
        {
            ForcedOrientation = ForceOrientation.ForcePortrait,
        };
    }

    private void CreateNotificationChannel()
    {
        // Channels exist only on API 26 and later; the id matches ChannelId.
        if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
        {
            NotificationChannel notificationChannel = new NotificationChannel("solrivex.android.channels.default", "Default", NotificationImportance.Default);
            notificationChannel.Description = "Default";
            notificationChannel.EnableVibration(enabled: true);
            notificationChannel.EnableLights(enabled: true);
            notificationChannel.LockscreenVisibility = NotificationVisibility.Public;
            NotificationManager notificationManager = (NotificationManager)GetSystemService("notification");
            notificationManager.CreateNotificationChannel(notificationChannel);
        }
    }

    protected abstract Bootstrapper CreateBootstrapper();

    public override Game CreateGame(IPlatform platform)
    {
        Log.Info("OnCreateGame");
        Bootstrapper bootstrapper = CreateBootstrapper();
        Log.Trace("Begin creating game");
        // Kept for back-key handling and for reading FullRestartSpan when scheduling a finish.
        _game = new SolrivexGame(platform, bootstrapper, _localFileSystem, _settingsManager, _serializer);
        Log.Trace("End creating game");
        return _game;
    }

    public override void OnBackPressed()
    {
        try
        {
            Log.Info("BackPressed");
            // The game gets the key first; the exit dialog appears only if it does not consume it
            // and exit is not already under way.
            if (!_game.HandleBackCommand() && !_backPressed)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("Are you sure you want to exit?");
                builder.SetTitle("Exit Solrivex Slots?");
                builder.SetPositiveButton("Yes", async delegate
                       {
                           Log.Info("Close dialog Yes clicked");
                           // The game can be torn down elsewhere before the user answers, so it is
                           // rechecked here.
                           if (_game != null && !_game.IsDisposed && !_game.IsDestroying)
                           {
                               Log.Info("Closing by back key");
                               _backPressed = true;
                               // The game is destroyed on its own context before the task is
                               // finished and removed.
                               await SwitchContext.To(_game);
                               await _game.DestroyGame();
                               FinishAndRemoveTask();
                               base.OnBackPressed();
                           }
                       });
                builder.SetNegativeButton("No", null as EventHandler<DialogClickEventArgs>);
                builder.SetCancelable(true);
                builder.Create().Show();
            }
        }
        catch (Exception ex)
        {
            Log.Error("Exception during handling BackPressed: {0}", ex);
            // If anything fails, default back behavior still runs.
            base.OnBackPressed();
        }
    }

    /// <summary>
    /// The persistable overload has an empty body, so nothing is saved through it.
    /// </summary>
    public override void OnSaveInstanceState(Bundle outState, PersistableBundle outPersistentState)
    {
    }

    private void ProcessIntent(Intent intent)
    {
        // App links are handled before push extras.
        ProcessAppLink(intent);
        ProcessPush(intent);
    }

    private void ProcessPush(Intent intent)
    {
        try
        {
            Log.Info("Process Push ");
            if (intent.HasExtra("notificationType"))
            {
                string stringExtra = intent.Extras.GetString("notificationType");
                Log.Info("Push notification " + stringExtra);
                _launchOptionsStore.StoreFromNotification(stringExtra);
                SocialGiftsSource.Instance.NotificationType = stringExtra;
                // Only these two types set update flags; any other type is only stored.
                switch (stringExtra)
                {
                    case "balanceCompensation":
                        SocialGiftsSource.Instance.CompensationsUpdated = true;
                        break;
                    case "coins":
                        SocialGiftsSource.Instance.GiftsUpdated = true;
                        break;
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error("Exception during processing notification ", ex);
        }

        // Outside the try, so the pending push flag is consumed even if the extras failed; the
        // gift id is saved once and reset.
        if (StartedFromPush)
        {
            _launchOptionsStore.StoreFromNotification("OneSignalPush");
            StartedFromPush = false;
            if (!string.IsNullOrEmpty(PushNotificationGiftId))
            {
                _deepLinkProcessor.SaveGift(PushNotificationGiftId);
                PushNotificationGiftId = "";
            }
        }
    }

    private void ProcessAppLink(Intent intent)
    {
        try
        {
            Log.Info("Process Applink " + (intent.DataString ?? "null"));
            _deepLinkProcessor.OpenAppLink = intent.DataString;
            TryProcessLinkParas(intent);
            AttributionTracking.AddJsonData("applink", intent.DataString);
            if (intent.DataString != null && (intent.DataString.StartsWith("http://link.casino-game.example") || intent.DataString.StartsWith("https://casino-game.app.link.example")) && !intent.DataString.Contains("link_click_id"))
            {
                // Reopening the link pauses and then resumes this activity; OnPause takes the
                // counter from 2 to 1 and returns early, OnResume takes it to 0, so that round
                // trip neither raises OnPaused nor schedules a finish.
                _pauseCounter = 2;
                StartActivity(new Intent("android.intent.action.VIEW", global::Android.Net.Uri.Parse(intent.DataString)));
            }
            else if (ContainsApplink(intent))
            {
                // Only reached for links accepted by ContainsApplink, not the reopened ones.
                Uri uri = new Uri(intent.DataString);
                Dictionary<string, string> urlParams = ParseQuery(uri.Query);
                _deepLinkProcessor.ProcessDeepLink(uri, urlParams);
            }
        }
        catch (Exception ex)
        {
            Log.Error("Exception during processing Applink ", ex);
        }
    }

    private void TryProcessLinkParas(Intent intent)
    {
        if (intent.DataString == null)
        {
            return;
        }

        try
        {
            Uri uri = new Uri(intent.DataString);
            Dictionary<string, string> query = ParseQuery(uri.Query);
            Dictionary<string, object> arg = query.ToDictionary((KeyValuePair<string, string> i) => i.Key, (KeyValuePair<string, string> i) => (object)i.Value);
            // When ProcessBranchData accepts the values they are joined as key=value pairs, so
            // "?a=1&b=2" gives "a=1;b=2"; otherwise BranchParams becomes null.
            _deepLinkProcessor.BranchParams = (_deepLinkProcessor.ProcessBranchData(arg) ? string.Join(";", arg.Select((KeyValuePair<string, object> x) => x.Key + "=" + x.Value?.ToString()).ToArray()) : null);
        }
        catch (Exception ex)
        {
            Log.Error("Exception during processing Applink ", ex);
        }
    }

    public static Dictionary<string, string> ParseQuery(string query)
    {
        // Splits on '?' and '&', drops empty pieces and pieces without '=', and keeps only the
        // text after the first '='; "?x=1&y=2" gives {x:1, y:2}, "a=b=c" gives a→b, and a repeated
        // key throws in ToDictionary.
        return (from s in query.Split('?', '&')
               where !string.IsNullOrEmpty(s)
               select s.Split('=')
               into t
               where t.Length > 1
               select t).ToDictionary((string[] s) => s[0], (string[] s) => s[1]);
    }

    /// <summary>
    /// True for an al_applink_data extra or for data starting with the Facebook apps address or the
    /// solrivex scheme.
    /// </summary>
    private static bool ContainsApplink(Intent intent)
    {
        if (!intent.HasExtra("al_applink_data"))
        {
            if (intent.DataString != null)
            {
                if (!intent.DataString.StartsWith("https://apps.facebook.com"))
                {
                    return intent.DataString.StartsWith("solrivex://");
                }

                return true;
            }

            return false;
        }

        return true;
    }

    public Activity AndroidActivity => this;

    /// <summary>
    /// Passed to the AppsFlyer service; subclasses may override it.
    /// </summary>
    public virtual bool ForbidIds => true;

    protected override void OnCreate(Bundle savedInstanceState)
    {
        // Cutout and fullscreen settings are applied only on API 28 and later.
        if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
        {
            base.Window.Attributes.LayoutInDisplayCutoutMode = LayoutInDisplayCutoutMode.ShortEdges;
            base.Window.AddFlags(WindowManagerFlags.Fullscreen);
        }

        // The channel is created before anything else can post a notification.
        CreateNotificationChannel();
        Bolts.AppLinks.GetTargetUrlFromInboundIntent(this, base.Intent);
        Log.Info("OnCreate");
        _fbLogger = new FacebookEventsLogger(this);
        AndroidCrashHandler.Enabled = true;
        // The launch intent is processed before base.OnCreate and before Branch starts.
        ProcessIntent(base.Intent);
        IsVisible = true;
        // No DSN of the product is in the tree; an empty one leaves Sentry off (a placeholder is refused).
        AndroidCrashHandler.Initialize("", _localFileSystem, new AndroidApplicationInfo(this));
        SolrivexLogManager.Enabled = true;
        _appsFlyer = new AndroidAppsFlyerService(this, ForbidIds);
        base.OnCreate(savedInstanceState);
        _appsFlyer.TrackAppLaunch();
        Created(savedInstanceState);
        // Branch reports back through InitSessionComplete or SessionRequestError on this object.
        BranchAndroid.Init(this, "<BRANCH_KEY>", this);
        Branch instance = Branch.GetInstance();
        instance.SetMaxRetries(2);
        instance.SetNetworkTimeout(30000);
        Log.Info("OnCreate finished");
    }

    public void InitSessionComplete(Dictionary<string, object> data)
    {
        Log.Warn("Branch InitSessionComplete");
        foreach (KeyValuePair<string, object> datum in data)
        {
            Log.Info("{0}: {1}", datum.Key, datum.Value);
        }

        // Uses the same join as TryProcessLinkParas, so session data overwrites any link-derived
        // BranchParams.
        _deepLinkProcessor.BranchParams = (_deepLinkProcessor.ProcessBranchData(data) ? string.Join(";", data.Select((KeyValuePair<string, object> x) => x.Key + "=" + x.Value?.ToString()).ToArray()) : null);
        // Success and failure both end in a resume event and clearing of shown notifications.
        AppPauseResumeEvents.Instance.OnResumed();
        AndroidNotificationHelper.Clear();
    }

    public void SessionRequestError(BranchError error)
    {
        Log.Warn("Branch Session request error: " + ((error != null) ? (error.ErrorCode + error.ErrorMessage) : "(null)"));
        AppPauseResumeEvents.Instance.OnResumed();
        AndroidNotificationHelper.Clear();
    }

    protected override void OnNewIntent(Intent intent)
    {
        base.OnNewIntent(intent);
        // Replacing Intent makes later reads see the newest intent rather than the launch one.
        base.Intent = intent;
        ProcessIntent(intent);
        Console.WriteLine(BranchAndroid.getInstance().GetLastReferringParams()?.ToString() ?? "test");
    }

    protected override void OnStop()
    {
        Log.Info("OnStop");
        base.OnStop();
        IsVisible = false;
        this.Stopped();
    }

    private void CancelScheduledActivityFinish()
    {
        CancellationTokenSource cancellationTokenSource = _cancellationTokenSource;
        if (cancellationTokenSource != null)
        {
            cancellationTokenSource.Cancel();
        }
    }

    private void ScheduleActivityFinish()
    {
        // Any earlier pending finish is cancelled first; a FullRestartSpan of 0 or less schedules
        // nothing.
        CancelScheduledActivityFinish();
        _cancellationTokenSource = new CancellationTokenSource();
        if (_game.FullRestartSpan > 0)
        {
            // FullRestartSpan is in minutes: 5 gives 5 * 60 * 1000 = 300000 ms. The
            // continuation runs only when the delay completes, and base.OnBackPressed is
            // posted to the UI thread.
            Task.Run(() => Task.Delay(_game.FullRestartSpan * 60 * 1000, _cancellationTokenSource.Token).ContinueWith(delegate
            {
                RunOnUiThread(() => base.OnBackPressed());
            }, TaskContinuationOptions.OnlyOnRanToCompletion));
        }
    }

    protected override void OnResume()
    {
        // Returning before the span elapses cancels the pending finish.
        CancelScheduledActivityFinish();
        Log.Info("OnResume");
        // Drains every push queued by GetNotificationDescription since the last resume and logs
        // it.
        foreach (AndroidNotificationHelper.NotificationDescription push in AndroidNotificationHelper.GetPushes())
        {
            Log.Info("Push received: \n\tTime={0}\n\tType={1}\n\tTitle={2}\n\tMessage={3}\n\tImage={4}", push.Time, push.Type, push.Title, push.Message, push.Background);
        }

        _fbLogger.ActivateApp();
        base.OnResume();
        IsVisible = true;
        this.Resumed();
        // Consumes the resume half of a self-started link reopen.
        if (_pauseCounter > 0)
        {
            _pauseCounter--;
        }
    }

    protected override void OnPause()
    {
        Log.Info("OnPause");
        try
        {
            base.OnPause();
            _fbLogger.DeactivateApp();
            IsVisible = false;
            this.Paused();
            // A pause still covered by the counter is not reported and schedules no finish.
            if (_pauseCounter > 0)
            {
                _pauseCounter--;
                return;
            }

            AppPauseResumeEvents.Instance.OnPaused();
            ScheduleActivityFinish();
        }
        catch (Exception ex)
        {
            Log.Error("Exception during OnPause", ex);
        }
    }

    protected override void OnDestroy()
    {
        try
        {
            Log.Info("OnDestroy");
            // Facebook logging, crash reporting and log output are stopped before the process is
            // killed and exited.
            _fbLogger.Dispose();
            _fbLogger = null;
            AndroidCrashHandler.Enabled = false;
            SolrivexLogManager.Enabled = false;
            Process.KillProcess(Process.MyPid());
            System.Environment.Exit(0);
        }
        catch (Exception ex)
        {
            // If a step fails it is logged, and the base teardown and Destroyed event still run.
            Log.Error("Exception during OnDestroy", ex);
        }

        base.OnDestroy();
        IsVisible = false;
        this.Destroyed();
    }

    protected override void OnSaveInstanceState(Bundle outState)
    {
        // Base is not called; only StateSaved subscribers write into outState.
        this.StateSaved(outState);
    }

    protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
    {
        base.OnActivityResult(requestCode, resultCode, data);
        // Both events get the same arguments, HandleActivityResult first.
        this.HandleActivityResult(requestCode, resultCode, data);
        this.Resulted(requestCode, resultCode, data);
    }
}
