// Plain stand-in for the AppsFlyer attribution SDK (Com.Appsflyer), written from the callers in
// Solrivex.Android.Common and SlotSimulator.Android. No AppsFlyer service stands behind it: calls
// are taken and nothing is sent, so no conversion data ever reaches a listener. The listener has
// the callbacks of both SDK versions that the apps implement; the newer ones (conversion data
// success and failure) are empty unless the listener gives them.
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Com.Appsflyer
{
	public interface IAppsFlyerConversionListener : IJavaObject
	{
		void OnAppOpenAttribution(IDictionary<string, string> attributionData);

		void OnAttributionFailure(string error);

		void OnInstallConversionDataLoaded(IDictionary<string, string> conversionData);

		void OnInstallConversionFailure(string error);

		void OnConversionDataSuccess(IDictionary<string, Java.Lang.Object> conversionData)
		{
		}

		void OnConversionDataFail(string error)
		{
		}
	}

	public class AppsFlyerLib : Java.Lang.Object
	{
		/// <summary>The install's AppsFlyer id, made once per process.</summary>
		readonly string _uid = System.Guid.NewGuid().ToString("N");

		AppsFlyerLib()
		{
		}

		public static AppsFlyerLib Instance { get; } = new AppsFlyerLib();

		public string SdkVersion => "stand-in";

		public AppsFlyerLib Init(string devKey, IAppsFlyerConversionListener listener, Context context) => this;

		public void RegisterConversionListener(Context context, IAppsFlyerConversionListener listener)
		{
		}

		public string GetAppsFlyerUID(Context context) => _uid;

		public void SetCollectIMEI(bool collect)
		{
		}

		public void SetCollectAndroidID(bool collect)
		{
		}

		public void SetDebugLog(bool debug)
		{
		}

		public void UpdateServerUninstallToken(Context context, string token)
		{
		}

		public void Start(Context context, string devKey)
		{
		}

		public void LogEvent(Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
		{
		}
	}
}
