// Plain stand-in for Facebook's Android SDK app events (Xamarin.Facebook.AppEvents), written from
// the callers in Facebook.Android. No Facebook service stands behind it: activating the app
// and logging or flushing events send nothing.
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Facebook.AppEvents
{
	public static class AppEventsConstants
	{
		public const string EventNameAchievedLevel = "fb_mobile_level_achieved";
		public const string EventNameInAppPurchase = "fb_mobile_purchase";
		public const string EventNameUnlockedAchievement = "fb_mobile_achievement_unlocked";
		public const string EventNameViewedContent = "fb_mobile_content_view";
		public const string EventParamContentId = "fb_content_id";
		public const string EventParamContentType = "fb_content_type";
		public const string EventParamCurrency = "fb_currency";
		public const string EventParamLevel = "fb_level";
		public const string EventParamNumItems = "fb_num_items";
		public const string EventParamRegistrationMethod = "fb_registration_method";
	}

	public class AppEventsLogger : Java.Lang.Object
	{
		AppEventsLogger()
		{
		}

		public static void ActivateApp(Application application)
		{
		}

		public static AppEventsLogger NewLogger(Context context) => new AppEventsLogger();

		public void LogEvent(string eventName, Bundle parameters)
		{
		}

		public void LogEvent(string eventName, double valueToSum, Bundle parameters)
		{
		}

		public void Flush()
		{
		}
	}
}
