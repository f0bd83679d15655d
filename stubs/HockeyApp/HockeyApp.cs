// Plain stand-in for the HockeyApp crash SDK (HockeyApp), written from the callers in
// SlotSimulator.Android. No crash service stands behind it: registering is taken and a written
// trace is sent nowhere.
using Android.App;

namespace HockeyApp
{
	public abstract class CrashManagerListener : Java.Lang.Object
	{
		public virtual bool IgnoreDefaultHandler() => false;

		public virtual bool ShouldAutoUploadCrashes() => false;

		public virtual string Contact => null;

		public virtual string Description => null;

		public virtual string UserID => null;
	}

	public static class CrashManager
	{
		public static void Register(Activity activity, string appId, CrashManagerListener listener)
		{
		}
	}

	public static class TraceWriter
	{
		public static void Initialize(CrashManagerListener listener)
		{
		}

		public static void WriteTrace(object exception, bool isTerminating)
		{
		}
	}
}
