// Plain stand-in for Android.App (Mono.Android) so the parts run without a device. A host program
// plays the system's part: it makes the activity and calls PerformCreate, PerformStart,
// PerformResume, PerformPause, PerformStop and PerformDestroy (and PerformNewIntent,
// PerformActivityResult) in the order Android would. Resuming attaches the content view's surface
// and gives the window focus; stopping destroys the surface. Work posted to the UI thread waits in
// MainThreadContext until the host (or a game view's Tick) runs it. Dialogs and notifications are
// never shown.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	/// <summary>
	/// The UI thread's queue. The thread that makes the first activity or application (the host's
	/// main thread) is the UI thread; RunPending runs what was posted.
	/// </summary>
	public sealed class MainThreadContext : SynchronizationContext
	{
		internal static readonly MainThreadContext Instance = new MainThreadContext();

		readonly Queue<(SendOrPostCallback Callback, object State)> _queue = new Queue<(SendOrPostCallback, object)>();
		readonly int _threadId = System.Environment.CurrentManagedThreadId;

		static MainThreadContext()
		{
		}

		MainThreadContext()
		{
		}

		/// <summary>Makes the calling thread the UI thread if no thread is yet.</summary>
		internal static void Touch() => GC.KeepAlive(Instance);

		public bool IsMainThread => System.Environment.CurrentManagedThreadId == _threadId;

		public override void Post(SendOrPostCallback d, object state)
		{
			lock (_queue)
				_queue.Enqueue((d, state));
		}

		/// <summary>Runs at once on the UI thread; from another thread waits until RunPending has run it.</summary>
		public override void Send(SendOrPostCallback d, object state)
		{
			if (IsMainThread)
			{
				d(state);
				return;
			}
			using var done = new ManualResetEventSlim();
			Exception error = null;
			Post(_ =>
			{
				try
				{
					d(state);
				}
				catch (Exception e)
				{
					error = e;
				}
				finally
				{
					done.Set();
				}
			}, null);
			done.Wait();
			if (error != null)
				throw error;
		}

		/// <summary>Runs the callbacks queued so far, in order, on the calling thread; returns how many ran.</summary>
		public int RunPending()
		{
			int count;
			lock (_queue)
				count = _queue.Count;
			var ran = 0;
			var previous = Current;
			SetSynchronizationContext(this);
			try
			{
				for (; ran < count; ran++)
				{
					(SendOrPostCallback Callback, object State) item;
					lock (_queue)
					{
						if (_queue.Count == 0)
							break;
						item = _queue.Dequeue();
					}
					item.Callback(item.State);
				}
			}
			finally
			{
				SetSynchronizationContext(previous);
			}
			return ran;
		}

		public override SynchronizationContext CreateCopy() => this;
	}

	public class Application : Context
	{
		static Application _current;

		public Application()
		{
			_current = this;
			MainThreadContext.Touch();
		}

		public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			_current = this;
			MainThreadContext.Touch();
		}

		/// <summary>The application made last by the host, or a plain one.</summary>
		public static Context Context => LazyInitializer.EnsureInitialized(ref _current, () => new Application());

		internal static Application Current => (Application)Context;

		public static SynchronizationContext SynchronizationContext => MainThreadContext.Instance;

		public override Context ApplicationContext => this;

		public virtual void OnCreate()
		{
		}
	}

	public enum Result
	{
		Canceled = 0,
		FirstUser = 1,
		Ok = -1,
	}

	public class Activity : Context
	{
		readonly Window _window;
		readonly WindowManager _windowManager = new WindowManager();
		View _contentView;
		bool _resumed;

		public Activity()
		{
			_window = new Window(this);
			MainThreadContext.Touch();
		}

		public Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			_window = new Window(this);
			MainThreadContext.Touch();
		}

		public override Context ApplicationContext => Application.Context;

		public Application Application => Application.Current;

		public Window Window => _window;

		public IWindowManager WindowManager => _windowManager;

		/// <summary>The intent that started the activity: a plain MAIN intent unless the host sets another.</summary>
		public Intent Intent { get; set; } = new Intent(Intent.ActionMain);

		public bool IsFinishing { get; private set; }

		#region Host entry points

		public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

		public void PerformStart() => OnStart();

		/// <summary>Resumes, then creates the content view's surface and gives the window focus.</summary>
		public void PerformResume()
		{
			OnResume();
			_resumed = true;
			(_contentView as SurfaceView)?.CreateSurface();
			OnWindowFocusChanged(true);
		}

		/// <summary>Takes the window focus away, then pauses.</summary>
		public void PerformPause()
		{
			if (_resumed)
				OnWindowFocusChanged(false);
			_resumed = false;
			OnPause();
		}

		/// <summary>Stops, then destroys the content view's surface.</summary>
		public void PerformStop()
		{
			OnStop();
			(_contentView as SurfaceView)?.DestroySurface();
		}

		public void PerformDestroy() => OnDestroy();

		public void PerformNewIntent(Intent intent) => OnNewIntent(intent);

		public void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

		#endregion

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnPause()
		{
		}

		protected virtual void OnStop()
		{
		}

		protected virtual void OnDestroy()
		{
		}

		protected virtual void OnNewIntent(Intent intent)
		{
		}

		protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
		}

		protected virtual void OnSaveInstanceState(Bundle outState)
		{
		}

		public virtual void OnSaveInstanceState(Bundle outState, PersistableBundle outPersistentState)
		{
			OnSaveInstanceState(outState);
		}

		public virtual void OnWindowFocusChanged(bool hasFocus)
		{
		}

		public virtual bool OnTouchEvent(MotionEvent e) => false;

		public virtual bool DispatchKeyEvent(KeyEvent e)
		{
			if (e.KeyCode == Keycode.Back && e.Action == KeyEventActions.Up)
			{
				OnBackPressed();
				return true;
			}
			return false;
		}

		/// <summary>With no activity below it, going back finishes the activity.</summary>
		public virtual void OnBackPressed() => Finish();

		public void TakeKeyEvents(bool get)
		{
		}

		/// <summary>Places the view in the window; a surface view gets its surface once the activity is resumed.</summary>
		public void SetContentView(View view)
		{
			_contentView = view;
			_window.SetContent(view);
			if (_resumed)
				(view as SurfaceView)?.CreateSurface();
		}

		public void RunOnUiThread(Action action)
		{
			if (MainThreadContext.Instance.IsMainThread)
				action();
			else
				MainThreadContext.Instance.Post(_ => action(), null);
		}

		/// <summary>Marks the activity as finishing; the host sees it in IsFinishing and stops it.</summary>
		public void Finish() => IsFinishing = true;

		public void FinishAndRemoveTask() => Finish();
	}

	public abstract class Service : Context
	{
		protected Service()
		{
		}

		protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual void OnCreate()
		{
		}

		public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

		/// <summary>Nothing is shown.</summary>
		public void StartForeground(int id, Notification notification)
		{
		}
	}

	public abstract class IntentService : Service
	{
		protected IntentService()
		{
		}

		protected IntentService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>Hands the intent to OnHandleIntent on the calling thread.</summary>
		public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
		{
			OnHandleIntent(intent);
			return StartCommandResult.NotSticky;
		}

		protected abstract void OnHandleIntent(Intent intent);
	}

	public enum StartCommandResult
	{
		NotSticky = 2,
		Sticky = 1,
	}

	[Flags]
	public enum StartCommandFlags
	{
		Redelivery = 1,
	}

	public class ForegroundServiceStartNotAllowedException : Java.Lang.Exception
	{
		public ForegroundServiceStartNotAllowedException(string message) : base(message)
		{
		}
	}

	public class Dialog : Java.Lang.Object
	{
		public Dialog(Context context)
		{
			Context = context;
			Window = new Window(context);
		}

		public Context Context { get; }

		public Window Window { get; }

		public bool IsShowing { get; private set; }

		public void Show() => IsShowing = true;

		public void Dismiss() => IsShowing = false;

		public void SetCanceledOnTouchOutside(bool cancel)
		{
		}

		public void SetContentView(int layoutResID)
		{
		}

		/// <summary>With no layouts to inflate, each id gets an empty view of the asked type, the same one each time.</summary>
		public T FindViewById<T>(int id) where T : View => Window.FindViewById<T>(id);
	}

	public class AlertDialog : Dialog
	{
		AlertDialog(Context context, string title, string message) : base(context)
		{
			Title = title;
			Message = message;
		}

		public string Title { get; }

		public string Message { get; }

		public class Builder : Java.Lang.Object
		{
			readonly Context _context;
			string _title;
			string _message;

			public Builder(Context context)
			{
				_context = context;
			}

			public Builder SetTitle(string title)
			{
				_title = title;
				return this;
			}

			public Builder SetMessage(string message)
			{
				_message = message;
				return this;
			}

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => this;

			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => this;

			public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) => this;

			public Builder SetCancelable(bool cancelable) => this;

			public AlertDialog Create() => new AlertDialog(_context, _title, _message);
		}
	}

	public class Notification : Java.Lang.Object
	{
		public RemoteViews BigContentView { get; set; }
	}

	public enum NotificationImportance
	{
		Default = 3,
	}

	public enum NotificationVisibility
	{
		Public = 1,
	}

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel(string id, string name, NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		public string Id { get; }

		public string Name { get; }

		public NotificationImportance Importance { get; }

		public string Description { get; set; }

		public NotificationVisibility LockscreenVisibility { get; set; }

		public void EnableVibration(bool enabled)
		{
		}

		public void EnableLights(bool enabled)
		{
		}
	}

	/// <summary>Nothing is shown.</summary>
	public class NotificationManager : Java.Lang.Object
	{
		public void CreateNotificationChannel(NotificationChannel channel)
		{
		}

		public void Notify(string tag, int id, Notification notification)
		{
		}

		public void CancelAll()
		{
		}
	}

	[Flags]
	public enum PendingIntentFlags
	{
		Immutable = 0x4000000,
	}

	public sealed class PendingIntent : Java.Lang.Object
	{
		PendingIntent(Intent intent)
		{
			Intent = intent;
		}

		public Intent Intent { get; }

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Theme { get; set; }
		public string Icon { get; set; }
		public string RoundIcon { get; set; }
		public bool NoHistory { get; set; }
		public bool Exported { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public bool AllowBackup { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public string Value { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions)
		{
			Actions = actions;
		}

		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
		public string DataPathPrefix { get; set; }
	}
}
