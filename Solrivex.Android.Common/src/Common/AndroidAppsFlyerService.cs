/*
 * Connects the AppsFlyer SDK to the shared attribution interfaces. The constructor starts up the
 * SDK with this object as its conversion listener and caches the device UID. TrackAppLaunch then
 * starts the SDK, and TrackEvent passes events on after TypeEx turns their values into Java
 * objects. When the SDK reports conversion data, OnConversionDataSuccess logs it and stores it as
 * JSON, then fills _installInfo. GetInstallationInfo returns that object and
 * InstallationInfoIsReady checks it. _installInfo stays null until a conversion callback arrives,
 * so callers should check InstallationInfoIsReady before reading it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Com.Appsflyer;
using System.Linq;
using System.Collections.Generic;
using Android.Runtime;
using Solrivex.Common;
using MetroLog;
using Newtonsoft.Json;

namespace Solrivex.Android.Common
{
	public class AndroidAppsFlyerService : Java.Lang.Object, IAppsFlyerConversionListener, IAppsFlyerService
    {
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(typeof(AndroidAppsFlyerService));

        private readonly string _uid;
        
        /// <summary>
        /// Each conversion callback replaces this object as a whole; it is null until the first
        /// callback arrives.
        /// </summary>
        private InstallationInfo _installInfo;

		private readonly Activity _context;

        /// <summary>
        /// When true, TrackAppLaunch turns off IMEI and Android ID collection before it starts the
        /// SDK.
        /// </summary>
        private readonly bool _forbidIds;

        #region AppsFlyerLib

        public AndroidAppsFlyerService(Activity context, bool forbidIds)
		{
			Log.Info("Constructor");

			_context = context;
            _forbidIds = forbidIds;
			
			// The listener is registered here, before the UID is read and before TrackAppLaunch,
			// so conversion callbacks can reach this instance once the SDK has started.
			AppsFlyerLib.Instance.Init("APPSFLYER_DEV_KEY", this, _context);
			AppsFlyerLib.Instance.RegisterConversionListener(_context, this);
			_uid = AppsFlyerLib.Instance.GetAppsFlyerUID(context);
		}

        /// <summary>
        /// The Java bridge uses this constructor to wrap an existing Java peer. It sets no fields,
        /// so _uid and _context are null and _forbidIds is false on such instances.
        /// </summary>
        public AndroidAppsFlyerService(IntPtr javaReference, JniHandleOwnership jniHandleOwnership)
            : base(javaReference, jniHandleOwnership)
        {
        }

	    public InstallationInfo GetInstallationInfo()
		{
			return _installInfo;
		}

	    public bool InstallationInfoIsReady()
	    {
	        // Being ready needs both a media source and a campaign. If either key is missing from
	        // the conversion data, this reads as not ready.
	        return _installInfo != null && _installInfo.MediaSource != null && _installInfo.Campaign != null;
	    }

	    public void TrackAppLaunch()
		{
			// The two collection switches are set before Start is called.
			if (_forbidIds)
			{
				AppsFlyerLib.Instance.SetCollectIMEI(false);
				AppsFlyerLib.Instance.SetCollectAndroidID(false);
			}

			Log.Info($"TrackAppLaunch {AppsFlyerLib.Instance.SdkVersion}");
            AppsFlyerLib.Instance.SetDebugLog(true);

            // The uninstall token is registered against the application context before Start.
            AppsFlyerLib.Instance.UpdateServerUninstallToken(global::Android.App.Application.Context, "FCM_SENDER_ID");
			AppsFlyerLib.Instance.Start(_context.Application, "APPSFLYER_DEV_KEY");
			Log.Info("AppLaunchTracked");
		}

		public void TrackEvent(AppsFlyerEvent evnt)
		{
			// Each value becomes a Java Integer, Double or String through TypeEx. ToDictionary
			// throws if the same key appears twice in evnt.Values.
			var values =
				evnt.Values.Select(kv => kv.AsJavaPair())
					.ToDictionary(kv => kv.Key, kv => kv.Value);
			AppsFlyerLib.Instance.LogEvent(_context, evnt.EventName, values);
		}

	    #endregion 
		public string AppsFlyerUid
		{
			get { return _uid; }
		}

		public void OnAppOpenAttribution(IDictionary<string, string> p)
		{
			System.Console.WriteLine("OnAPpOpenAttribution");
		}

   
        public void OnAttributionFailure(string p0)
        {
			System.Console.WriteLine("OnAttributionFailure");
        }

		/// <summary>
		/// Copies the known conversion keys into a new InstallationInfo; any key missing from the
		/// data becomes null.
		/// </summary>
		public void OnInstallConversionDataLoaded(IDictionary<string, string> conversionData)
		{
			Log.Info("ConversionData received");
			_installInfo = new InstallationInfo();
			_installInfo.AfStatus = Get(conversionData, "af_status");
            _installInfo.AfMessage = Get(conversionData, "af_message");
			_installInfo.MediaSource = Get(conversionData, "media_source");
			var campaign = Get(conversionData, "campaign");
            var campaignName = Get(conversionData, "campaign_name");
            // The campaign value wins, and campaign_name is used only when campaign is missing or
            // null.
            _installInfo.Campaign = campaign ?? campaignName;
            _installInfo.ClickId = Get(conversionData, "clickid");
			_installInfo.AfSiteid = Get(conversionData, "af_siteid");
			_installInfo.AfSub1 = Get(conversionData, "af_sub1");
			_installInfo.AfSub2 = Get(conversionData, "af_sub2");
			_installInfo.AfSub3 = Get(conversionData, "af_sub3");
			_installInfo.AfSub4 = Get(conversionData, "af_sub4");
            _installInfo.AfSub5 = Get(conversionData, "af_sub5");
			_installInfo.ClickTime = Get(conversionData, "click_time");
			_installInfo.InstallTime = Get(conversionData, "install_time");
			_installInfo.Agency = Get(conversionData, "agency");
			_installInfo.IsFb = Get(conversionData, "is_fb");
			_installInfo.Adgroup = Get(conversionData, "adgroup_name");
			_installInfo.AdgroupId = Get(conversionData, "adgroup_id");
			_installInfo.CampaignId = Get(conversionData, "campaign_id");
			_installInfo.Adset = Get(conversionData, "adset_name");
			_installInfo.AdsetId = Get(conversionData, "adset_id");
			_installInfo.AdId = Get(conversionData, "ad_id");
		}

        /// <summary>
        /// Returns defaultValue, which is null unless given, when the key is absent. For example,
        /// Get(data, "agency") on data without that key yields null.
        /// </summary>
        private string Get(IDictionary<string, string> conversionData, string key, string defaultValue = null)
        {
            string value;
            if (conversionData.TryGetValue(key, out value))
				return value;
            return defaultValue;
        }

		/// <summary>
		/// Leaves an empty InstallationInfo in place, so after a failure GetInstallationInfo
		/// returns a non-null object.
		/// </summary>
		public void OnInstallConversionFailure(string msg)
		{
			_installInfo = new InstallationInfo();
		}

        public void OnConversionDataFail(string p0)
        {
            
        }

        public void OnConversionDataSuccess(IDictionary<string, Java.Lang.Object> p0)
        {
            // Each value is turned into a string with ToString, and a null stays null. This makes
            // it possible to serialize the data and to reuse it as the string dictionary that
            // OnInstallConversionDataLoaded expects.
            string json = JsonConvert.SerializeObject(p0.ToDictionary(kv => kv.Key, kv => kv.Value?.ToString()));
            Log.Info("Appsflyer response: \n" + json);
            // The raw JSON is stored under the "appsflyer" key before the fields are parsed.
            Solrivex.Common.Attribution.AttributionTracking.AddJsonData("appsflyer", json);
            OnInstallConversionDataLoaded(p0.ToDictionary(kv => kv.Key, kv => kv.Value?.ToString()));
        }
    }

    internal static class TypeEx
    {
        /// <summary>
        /// Turns an event value into a Java object for the SDK and keeps the key as it is.
        /// </summary>
        public static KeyValuePair<string, Java.Lang.Object> AsJavaPair(this KeyValuePair<string, object> self)
        {
            return new KeyValuePair<string, Java.Lang.Object>(self.Key, ToJavaObject(self.Value));
        }

        /// <summary>
        /// Values of type int and double stay numeric. Everything else, including float, is sent as
        /// text. IConvertible values are formatted in the invariant culture, so 1.5m becomes "1.5"
        /// and never "1,5".
        /// </summary>
        private static Java.Lang.Object ToJavaObject(object value)
        {
            if (value is int)
            {
                return new Java.Lang.Integer((int)value);
            }
            if (value is Double)
            {
                return new Java.Lang.Double((Double)value);
            }
            string valueString = null;
            if (value is IConvertible)
            {
                valueString = ((IConvertible) value).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                valueString = value.ToString();
            }
            return new Java.Lang.String(valueString);
        }
    }
}
