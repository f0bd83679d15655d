// Plain stand-in for the Chartboost ads SDK (Com.Chartboost.Sdk), written from the callers in
// SlotSimulator.Android. No ad network stands behind it: calls are taken and nothing is sent,
// no rewarded video is ever cached, so none is shown and the delegate is never called.
using Android.App;

namespace Com.Chartboost.Sdk.Libraries
{
	public static class CBLogging
	{
		public enum Level
		{
			None,
			All,
		}
	}
}

namespace Com.Chartboost.Sdk
{
	public static class CBLocation
	{
		public const string LocationDefault = "Default";
	}

	public abstract class ChartboostDelegate : Java.Lang.Object
	{
		public virtual void DidDisplayRewardedVideo(string location)
		{
		}

		public virtual void DidCompleteRewardedVideo(string location, int reward)
		{
		}

		public virtual void DidCloseRewardedVideo(string location)
		{
		}
	}

	public static class Chartboost
	{
		public static Libraries.CBLogging.Level LoggingLevel { get; set; }

		public static void StartWithAppId(Activity activity, string appId, string appSignature)
		{
		}

		public static void SetDelegate(ChartboostDelegate chartboostDelegate)
		{
		}

		public static void OnCreate(Activity activity)
		{
		}

		public static void OnStart(Activity activity)
		{
		}

		public static void OnResume(Activity activity)
		{
		}

		public static void OnPause(Activity activity)
		{
		}

		/// <summary>Nothing is shown, so the back key is never taken.</summary>
		public static bool OnBackPressed() => false;

		public static void CacheRewardedVideo(string location)
		{
		}

		public static bool HasRewardedVideo(string location) => false;

		public static void ShowRewardedVideo(string location)
		{
		}
	}
}
