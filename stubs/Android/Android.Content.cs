// Plain stand-in for Android.Content, Android.Content.PM and Android.Content.Res (Mono.Android) so
// the parts run without a device: system services are stand-in objects, shared preferences and
// the clipboard live in memory, intents are plain records, and the package is the host program
// (StandInDevice), whose resource ids are the app's (the ones aapt gave, from its Resource class).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string AudioService = "audio";
		public const string ClipboardService = "clipboard";
		public const string ConnectivityService = "connectivity";
		public const string NotificationService = "notification";
		public const string SensorService = "sensor";
		public const string TelephonyService = "phone";

		readonly Dictionary<string, Java.Lang.Object> _services = new Dictionary<string, Java.Lang.Object>();

		public Context()
		{
		}

		public Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual Context ApplicationContext => Application.Context;

		public virtual Context BaseContext => this;

		public virtual string PackageName => StandInDevice.PackageName;

		public virtual PackageManager PackageManager => PackageManager.Instance;

		public virtual Resources Resources => Resources.Instance;

		public virtual ContentResolver ContentResolver => ContentResolver.Instance;

		/// <summary>One stand-in service object per name and context; a disposed one is made anew.
		/// Unknown names give null.</summary>
		public virtual Java.Lang.Object GetSystemService(string name)
		{
			lock (_services)
			{
				if (_services.TryGetValue(name, out var service) && service.Handle != IntPtr.Zero)
					return service;
				service = CreateService(name);
				if (service != null)
					_services[name] = service;
				return service;
			}
		}

		static Java.Lang.Object CreateService(string name)
		{
			switch (name)
			{
				case AudioService:
					return new Android.Media.AudioManager();
				case ClipboardService:
					return new ClipboardManager();
				case ConnectivityService:
					return new Android.Net.ConnectivityManager();
				case NotificationService:
					return new NotificationManager();
				case SensorService:
					return new Android.Hardware.SensorManager();
				case TelephonyService:
					return new Android.Telephony.TelephonyManager();
				default:
					return null;
			}
		}

		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

		/// <summary>The stand-in sends no broadcasts; the receiver is kept but never called.</summary>
		public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
		{
			return null;
		}

		/// <summary>Intents given to StartActivity that the host has not yet taken, oldest first.</summary>
		public static readonly System.Collections.Concurrent.ConcurrentQueue<Intent> PendingActivityIntents = new System.Collections.Concurrent.ConcurrentQueue<Intent>();

		/// <summary>Hands the intent to the host (PendingActivityIntents), which starts the activity it names;
		/// there are no other apps, so one that names no activity goes nowhere.</summary>
		public virtual void StartActivity(Intent intent)
		{
			PendingActivityIntents.Enqueue(intent);
		}
	}

	public sealed class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver Instance = new ContentResolver();
	}

	public enum FileCreationMode
	{
		Private = 0,
	}

	public interface ISharedPreferences : IJavaObject
	{
		ISharedPreferencesEditor Edit();

		bool GetBoolean(string key, bool defValue);
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutBoolean(string key, bool value);

		void Apply();
	}

	/// <summary>Preferences kept in memory for the life of the process.</summary>
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> All = new Dictionary<string, SharedPreferences>();

		readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		public static SharedPreferences Get(string name)
		{
			lock (All)
			{
				if (!All.TryGetValue(name, out var preferences))
					All[name] = preferences = new SharedPreferences();
				return preferences;
			}
		}

		public ISharedPreferencesEditor Edit() => new Editor(this);

		public bool GetBoolean(string key, bool defValue)
		{
			lock (_values)
				return _values.TryGetValue(key, out var value) && value is bool b ? b : defValue;
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences _owner;
			readonly Dictionary<string, object> _changes = new Dictionary<string, object>();

			public Editor(SharedPreferences owner)
			{
				_owner = owner;
			}

			public ISharedPreferencesEditor PutBoolean(string key, bool value)
			{
				_changes[key] = value;
				return this;
			}

			public void Apply()
			{
				lock (_owner._values)
				{
					foreach (var change in _changes)
						_owner._values[change.Key] = change.Value;
				}
			}
		}
	}

	[Flags]
	public enum ActivityFlags
	{
		FromBackground = 0x4,
		NewTask = 0x10000000,
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";

		Bundle _extras;
		Android.Net.Uri _data;

		public Intent()
		{
		}

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(string action, Android.Net.Uri uri)
		{
			Action = action;
			_data = uri;
		}

		public Intent(Context packageContext, Type type)
		{
			ComponentType = type;
		}

		public string Action { get; set; }

		/// <summary>The activity or service class the intent names, if any.</summary>
		public Type ComponentType { get; }

		public ActivityFlags Flags { get; private set; }

		public string DataString => _data?.ToString();

		/// <summary>Null when no extra was put, as on Android.</summary>
		public Bundle Extras => _extras;

		public Intent SetData(Android.Net.Uri data)
		{
			_data = data;
			return this;
		}

		public Intent SetFlags(ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		public Intent PutExtra(string name, string value)
		{
			(_extras ??= new Bundle()).PutString(name, value);
			return this;
		}

		public bool HasExtra(string name) => _extras != null && _extras.ContainsKey(name);

		public string Type { get; private set; }

		public string Package { get; private set; }

		public Intent SetType(string type)
		{
			Type = type;
			return this;
		}

		public Intent SetPackage(string packageName)
		{
			Package = packageName;
			return this;
		}

		/// <summary>The system chooser for the target intent, titled with the title; nothing shows it.</summary>
		public static Intent CreateChooser(Intent target, string title)
		{
			return new Intent("android.intent.action.CHOOSER").PutExtra("android.intent.extra.TITLE", title);
		}
	}

	public class IntentFilter : Java.Lang.Object
	{
		public IntentFilter(string action)
		{
			Action = action;
		}

		public string Action { get; }
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver()
		{
		}

		protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public abstract void OnReceive(Context context, Intent intent);
	}

	/// <summary>One clipboard for the whole process.</summary>
	public class ClipboardManager : Java.Lang.Object
	{
		static string _text;

		public string Text
		{
			get => _text;
			set => _text = value;
		}
	}

	public class ActivityNotFoundException : Java.Lang.Exception
	{
		public ActivityNotFoundException()
		{
		}

		public ActivityNotFoundException(string message) : base(message)
		{
		}
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which)
		{
			Which = which;
		}

		public int Which { get; }
	}

	public interface IDialogInterfaceOnClickListener : IJavaObject
	{
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum PackageInfoFlags
	{
		Activities = 0x1,
		Configurations = 0x4000,
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		SensorLandscape = 6,
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400,
	}

	public enum LaunchMode
	{
		SingleTask = 2,
	}

	/// <summary>The only installed package is the host program.</summary>
	public class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager();

		public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => new PackageInfo(packageName);

		public virtual IList<PackageInfo> GetInstalledPackages(PackageInfoFlags flags) => new List<PackageInfo> { new PackageInfo(StandInDevice.PackageName) };
	}

	public class PackageInfo : Java.Lang.Object
	{
		internal PackageInfo(string packageName)
		{
			PackageName = packageName;
		}

		public string PackageName { get; }

		public string VersionName => StandInDevice.VersionName;

		public ApplicationInfo ApplicationInfo { get; } = new ApplicationInfo();
	}

	public class ApplicationInfo : Java.Lang.Object
	{
		/// <summary>The app's package file: PackageName + ".apk" beside the host program.</summary>
		public string SourceDir => StandInDevice.SourceDir;
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		internal static readonly Resources Instance = new Resources();

		public virtual Android.Util.DisplayMetrics DisplayMetrics { get; } = Android.Util.DisplayMetrics.ForDisplay();

		/// <summary>The app's package answers the ids aapt gave its resources (ResourceIdManager), by
		/// name and type; another package, or a name it does not hold, gives 0.</summary>
		public int GetIdentifier(string name, string defType, string defPackage) =>
			defPackage == StandInDevice.PackageName ? ResourceIdManager.GetIdentifier(name, defType) : 0;
	}

	public class Configuration : Java.Lang.Object
	{
	}
}
