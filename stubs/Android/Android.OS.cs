// Plain stand-in for Android.OS (Mono.Android) so the parts run without a device: the device is a
// fixed stand-in (StandInDevice), bundles are in-memory maps, and the data directory is the
// host's personal folder (or the program's folder).
using System;
using System.Collections.Generic;
using System.IO;
using Android.Runtime;

namespace Android
{
	/// <summary>The one device the stand-in pretends to be: a 1920x1080 landscape screen at 480 dpi
	/// running API level 33, whose app is the host program.</summary>
	internal static class StandInDevice
	{
		public const int DisplayWidth = 1920;
		public const int DisplayHeight = 1080;
		public const int DensityDpi = 480;

		public static readonly string PackageName =
			(System.Reflection.Assembly.GetEntryAssembly()?.GetName().Name ?? "standin.app").ToLowerInvariant();

		public static readonly string VersionName =
			System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? "1.0";

		/// <summary>Where the app's package (a zip holding assets/ and res/) is looked for.</summary>
		public static string SourceDir => Path.Combine(AppContext.BaseDirectory, PackageName + ".apk");

		/// <summary>The host's personal folder, or the program's folder when it has none.</summary>
		public static string DataDirectory
		{
			get
			{
				var personal = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
				return string.IsNullOrEmpty(personal) ? AppContext.BaseDirectory : personal;
			}
		}
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		public Bundle()
		{
		}

		public Bundle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public void PutString(string key, string value) => _values[key] = value;

		public void PutInt(string key, int value) => _values[key] = value;

		public string GetString(string key) => _values.TryGetValue(key, out var value) ? value as string : null;

		public bool ContainsKey(string key) => _values.ContainsKey(key);

		public ICollection<string> KeySet() => _values.Keys;
	}

	public sealed class PersistableBundle : Java.Lang.Object
	{
	}

	public enum BuildVersionCodes
	{
		Honeycomb = 11,
		HoneycombMr2 = 13,
		Kitkat = 19,
		O = 26,
		P = 28,
		Tiramisu = 33,
	}

	public static class Build
	{
		public static readonly string Manufacturer = "StandIn";
		public static readonly string Model = "StandIn Device";
		public static readonly string Serial = "unknown";

		public static class VERSION
		{
			public static readonly BuildVersionCodes SdkInt = BuildVersionCodes.Tiramisu;
			public static readonly string Release = "13";
		}
	}

	public static class Process
	{
		public static int MyPid() => System.Environment.ProcessId;

		/// <summary>The stand-in kills no process; the host decides when it ends.</summary>
		public static void KillProcess(int pid)
		{
		}
	}

	public static class Debug
	{
		/// <summary>The stand-in keeps no native heap.</summary>
		public static long NativeHeapAllocatedSize => 0;
	}

	public static class Environment
	{
		public static Java.IO.File DataDirectory => new Java.IO.File(StandInDevice.DataDirectory);
	}

	/// <summary>Figures of the host drive that holds the path, in 4 KiB blocks.</summary>
	public class StatFs : Java.Lang.Object
	{
		const long Block = 4096;
		DriveInfo _drive;

		public StatFs(string path)
		{
			var fullPath = Path.GetFullPath(path);
			foreach (var drive in DriveInfo.GetDrives())
			{
				var root = drive.RootDirectory.FullName;
				if (drive.IsReady && fullPath.StartsWith(root, StringComparison.Ordinal)
					&& (_drive == null || root.Length > _drive.RootDirectory.FullName.Length))
					_drive = drive;
			}
		}

		public long BlockSize => Block;

		public long BlockCount => (_drive?.TotalSize ?? 0) / Block;

		public long AvailableBlocks => (_drive?.AvailableFreeSpace ?? 0) / Block;
	}

	public interface IBinder : IJavaObject
	{
	}

	public class Binder : Java.Lang.Object, IBinder
	{
	}
}
