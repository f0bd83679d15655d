// A plain stand-in of the Android device that launches the app (not part of the app): it does what
// Android does for a launch, on the stand-ins of stubs/Android and stubs/OpenTK. It gives the app a
// data folder (the personal folder of the device's home, where the app keeps Settings/ and Logs/)
// and a package file holding only what the code reads before it can show anything:
// assets/resolutions, the resource set's height, which is the display's (the tree holds no assets).
// It creates the app's [Application] class if it has one, then the activity marked
// MainLauncher = true, and drives its lifecycle (create, start, resume). An activity started with
// StartActivity gets the next lifecycle (the old one is paused, the new one created, started and
// resumed, the old one stopped, and destroyed when it has NoHistory or is finishing); an intent
// that names no activity has no app to go to. The main loop runs the work posted to the UI thread
// and ticks the current game view, one frame at a time, until the time or frame budget is spent or
// the activity finishes; then the activity is paused and stopped. It is not destroyed: the app's
// OnDestroy ends the process. An exception that escapes the app's code on the UI thread goes to
// AndroidEnvironment's raiser, as the runtime does; one that nobody handles crashes the app. What
// happens goes through the app's own logging (MetroLog), which the app writes to Logs/ in its data
// folder; the summary is read from those same log lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using MetroLog;
using MetroLog.Layouts;
using MetroLog.Targets;
using OpenTK.Platform.Android;
using Solrivex.Android.Common;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;

namespace AndroidHost
{
	public sealed class DeviceHost
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AndroidHost");
		static readonly TimeSpan FrameTime = TimeSpan.FromSeconds(1.0 / 60);

		readonly Assembly _app;
		readonly LogWatcher _watcher;
		LoggingConfiguration _watchedConfiguration;
		Activity _current;
		Exception _crash;

		/// <param name="app">The app's assembly (its [Application] class and activities).</param>
		/// <param name="deviceDirectory">The device's storage (its home folder); kept between runs.</param>
		/// <param name="echo">Also write the app's log lines to the console.</param>
		public DeviceHost(Assembly app, string deviceDirectory, bool echo)
		{
			_app = app;
			_watcher = new LogWatcher(echo);
			// The device's home is the given folder; the app's personal folder on it (Documents,
			// .NET's personal folder on Linux) is the app's data folder.
			deviceDirectory = Path.GetFullPath(deviceDirectory);
			Directory.CreateDirectory(Path.Combine(deviceDirectory, "Documents"));
			System.Environment.SetEnvironmentVariable("HOME", deviceDirectory);
			DataDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		}

		/// <summary>The app's personal folder, where it keeps Settings/ and Logs/.</summary>
		public string DataDirectory { get; }

		/// <summary>Puts an earlier guest sign-in in the app's data, as the app stores it ("authorization" settings, type SA).</summary>
		public void StoreGuestAuthorization(string authorizationKey)
		{
			var localFileSystem = new LocalFileSystem(new AndroidDeviceFileSystem(), DataDirectory);
			var section = new SettingsManager(localFileSystem, new FileSystemLock()).GetMainSection(AuthorizationHolder.AuthorizationSettings);
			section.Set(AuthorizationHolder.AuthorizationKey, authorizationKey);
			section.Set(AuthorizationHolder.TypeKey, AuthorizationHolder.AuthorizationTypeSA);
		}

		/// <summary>Launches the app and runs it until the budget is spent; must run on the thread that is to be the UI thread.</summary>
		public HostSummary Run(TimeSpan duration, int maxFrames)
		{
			var package = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, PackageInfoFlags.Configurations).ApplicationInfo.SourceDir;
			File.Delete(package);
			using (var zip = ZipFile.Open(package, ZipArchiveMode.Create))
			using (var resolutions = new StreamWriter(zip.CreateEntry("assets/resolutions").Open()))
				resolutions.WriteLine(Application.Context.Resources.DisplayMetrics.HeightPixels);
			WatchLog();
			Log.Info("Device: app {0}, data folder {1}, package {2}", _app.GetName().Name, DataDirectory, package);

			var applicationType = _app.GetTypes().FirstOrDefault(t => t.IsSubclassOf(typeof(Application)) && t.GetCustomAttribute<ApplicationAttribute>() != null);
			if (applicationType != null)
			{
				Log.Info("Device: creating application {0}", applicationType.FullName);
				OnUiThread(() => ((Application)(applicationType.GetConstructor(Type.EmptyTypes) != null
					? Activator.CreateInstance(applicationType)
					: Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer))).OnCreate());
			}
			var launcher = _app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			Launch(launcher, new Intent(Intent.ActionMain));

			var mainThread = (MainThreadContext)Application.SynchronizationContext;
			var clock = System.Diagnostics.Stopwatch.StartNew();
			var frames = 0;
			while (_crash == null && _current != null && frames < maxFrames && clock.Elapsed < duration && !_current.IsFinishing)
			{
				var frameStart = clock.Elapsed;
				OnUiThread(() => mainThread.RunPending());
				while (_crash == null && Context.PendingActivityIntents.TryDequeue(out var intent))
				{
					if (intent.ComponentType != null && intent.ComponentType.IsSubclassOf(typeof(Activity)))
						Launch(intent.ComponentType, intent);
					else
						Log.Info("Device: no app handles {0} {1}", intent.Action, intent.DataString);
				}
				var view = ((ViewGroup)_current?.Window.DecorView)?.GetChildAt(0) as AndroidGameView;
				OnUiThread(() =>
				{
					if (view != null && view.Tick())
						frames++;
				});
				var rest = FrameTime - (clock.Elapsed - frameStart);
				if (rest > TimeSpan.Zero)
					Thread.Sleep(rest);
			}
			Log.Info("Device: {0} frames in {1:F1} s{2}", frames, clock.Elapsed.TotalSeconds,
				_crash != null ? "; the app crashed" : _current?.IsFinishing == true ? "; the activity finished" : "");
			if (_crash == null && _current != null)
			{
				Log.Info("Device: pausing and stopping {0}", _current.GetType().Name);
				OnUiThread(_current.PerformPause);
				OnUiThread(_current.PerformStop);
				OnUiThread(() => mainThread.RunPending());
			}
			var logs = Path.Combine(DataDirectory, "Logs");
			return _watcher.Summarize(frames, _crash, Directory.Exists(logs) ? Directory.GetFiles(logs, "*.log").Max() : null);
		}

		void Launch(Type type, Intent intent)
		{
			var previous = _current;
			if (previous != null)
				OnUiThread(previous.PerformPause);
			Log.Info("Device: starting activity {0}", type.FullName);
			Activity activity = null;
			OnUiThread(() => activity = (Activity)Activator.CreateInstance(type));
			// The activity's constructor may have set up the app's logging.
			WatchLog();
			if (activity == null)
				return;
			activity.Intent = intent;
			_current = activity;
			OnUiThread(() => activity.PerformCreate(null));
			OnUiThread(activity.PerformStart);
			OnUiThread(activity.PerformResume);
			if (previous == null)
				return;
			OnUiThread(previous.PerformStop);
			if (previous.IsFinishing || previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
				OnUiThread(previous.PerformDestroy);
		}

		/// <summary>
		/// Runs app code on the UI thread as the runtime does: an exception that escapes goes to
		/// AndroidEnvironment's raiser, and one that no handler marks handled crashes the app (the
		/// host then runs nothing more of it).
		/// </summary>
		void OnUiThread(Action work)
		{
			if (_crash != null)
				return;
			try
			{
				work();
			}
			catch (Exception e)
			{
				if (AndroidEnvironment.RaiseThrowable(e))
					return;
				_crash = e;
				Log.Error("Device: the app crashed", e);
			}
		}

		/// <summary>Adds the watcher to the app's logging configuration, once per configuration the app sets.</summary>
		void WatchLog()
		{
			var configuration = LogManagerFactory.DefaultConfiguration;
			if (configuration == _watchedConfiguration)
				return;
			configuration.AddTarget(LogLevel.Trace, LogLevel.Fatal, _watcher);
			_watchedConfiguration = configuration;
		}

		/// <summary>Reads the app's log lines for the summary (and echoes them when asked).</summary>
		sealed class LogWatcher : AsyncTarget
		{
			static readonly Regex Response = new Regex(@"^Response (\w+) from \w+ HTTP/\S+ \S*/_ah/api/(\w+)/v1/(\w+)");
			static readonly Regex Namespace = new Regex(@"[\w]+\.");

			readonly bool _echo;
			readonly object _lock = new object();
			readonly Dictionary<string, string> _answers = new Dictionary<string, string>();
			bool _containerBuilt;
			string _lastOperation;
			int _errors;

			public LogWatcher(bool echo)
				: base(new LineLayout())
			{
				_echo = echo;
			}

			protected override Task<LogWriteOperation> WriteAsyncCore(LogWriteContext context, LogEventInfo entry)
			{
				var message = entry.Message ?? "";
				lock (_lock)
				{
					if (message == "After InitBootstrapper")
						_containerBuilt = true;
					if (message.StartsWith("Start operation '", StringComparison.Ordinal))
						_lastOperation = Namespace.Replace(message.Substring(17).TrimEnd('\''), "");
					var response = Response.Match(message);
					if (response.Success)
						_answers[response.Groups[2].Value + "/" + response.Groups[3].Value] = response.Groups[1].Value;
					if (entry.Level >= LogLevel.Error)
						_errors++;
				}
				// Without echo, the console gets the host's lines and the first line of the app's errors.
				var line = Layout.GetFormattedString(context, entry);
				if (_echo || entry.Logger == "AndroidHost")
					Console.WriteLine(line);
				else if (entry.Level >= LogLevel.Error)
					Console.WriteLine(line.Split('\n')[0].TrimEnd());
				return Task.FromResult(new LogWriteOperation(this, entry, true));
			}

			public HostSummary Summarize(int frames, Exception crash, string logFile)
			{
				lock (_lock)
					return new HostSummary(frames, crash, _containerBuilt, _lastOperation, new Dictionary<string, string>(_answers), _errors, logFile);
			}
		}

		sealed class LineLayout : Layout
		{
			public override string GetFormattedString(LogWriteContext context, LogEventInfo info) =>
				string.Format("{0:HH:mm:ss.fff} {1} {2}: {3}{4}", info.TimeStamp, info.Level, info.Logger, info.Message,
					info.Exception != null ? System.Environment.NewLine + info.Exception : "");
		}
	}

	/// <summary>What the app's log told of its start.</summary>
	public sealed class HostSummary
	{
		public HostSummary(int frames, Exception crash, bool containerBuilt, string lastOperation, IReadOnlyDictionary<string, string> serverAnswers, int errors, string logFile)
		{
			Frames = frames;
			Crash = crash;
			ContainerBuilt = containerBuilt;
			LastOperation = lastOperation;
			ServerAnswers = serverAnswers;
			Errors = errors;
			LogFile = logFile;
		}

		public int Frames { get; }

		/// <summary>The exception that crashed the app (one no handler took), or null.</summary>
		public Exception Crash { get; }

		/// <summary>The app's Autofac container was built (its bootstrapper initialized).</summary>
		public bool ContainerBuilt { get; }

		/// <summary>The last operation the app started.</summary>
		public string LastOperation { get; }

		/// <summary>The game-server calls that got an answer ("service/restPath"), each with the last answer's status.</summary>
		public IReadOnlyDictionary<string, string> ServerAnswers { get; }

		public int Errors { get; }

		public string LogFile { get; }

		public override string ToString()
		{
			string Answer(string call) => ServerAnswers.TryGetValue(call, out var status) ? "answered " + status : "not reached";
			return string.Join(System.Environment.NewLine,
				"frames run:               " + Frames,
				"app crashed:              " + (Crash == null ? "no" : Crash.GetType().Name + ": " + Crash.Message),
				"container built:          " + (ContainerBuilt ? "yes" : "no"),
				"last operation started:   " + (LastOperation ?? "(none)"),
				"slotAuthorize:            " + Answer("authorization/slotAuthorize"),
				"authorizeByKey:           " + Answer("authorization/authorizeByKey"),
				"game-server calls:        " + ServerAnswers.Count + " answered (" + string.Join(", ", ServerAnswers.Keys.OrderBy(k => k)) + ")",
				"errors logged:            " + Errors,
				"app log:                  " + (LogFile ?? "(none)"));
		}
	}
}
