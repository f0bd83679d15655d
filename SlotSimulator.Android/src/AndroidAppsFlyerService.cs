/*
 * Holds install attribution data that arrives through the conversion-listener callbacks and
 * exposes it as an InstallationInfo. OnInstallConversionDataLoaded replaces the cached record with
 * one filled from the conversion dictionary, and a failure callback replaces it with a record that
 * is not filled from conversion data. Until one of these callbacks has run, GetInstallationInfo
 * returns null. InstallationInfoIsReady stays false until a record exists whose media source and
 * campaign are both set.
 */
using System.Linq;
using Com.Appsflyer;
using Solrivex.Common;
using System;
using Android.Content;
using Android.Runtime;
using System.Collections.Generic;

namespace SlotSimulator.Android
{
    public class AndroidAppsFlyerService : Java.Lang.Object, IAppsFlyerService, IAppsFlyerConversionListener
    {
        private readonly string _uid;
        private InstallationInfo _installInfo;
        private readonly Context _context;

        public AndroidAppsFlyerService(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Constructor the Java interop layer uses when it wraps an existing Java object; it leaves
        /// _context unset.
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
            // A record built from data that lacked both campaign keys, or lacked media_source, has
            // a null there and so still counts as not ready.
            return _installInfo != null && _installInfo.MediaSource != null && _installInfo.Campaign != null;
        }

        public void TrackAppLaunch()
        {
        }

        public void TrackEvent(AppsFlyerEvent evnt)
        {
            Dictionary<string, object> d = evnt.Values;
            var values = d.Select(kv => kv.AsJavaPair()).ToDictionary(kv=>kv.Key, kv =>kv.Value );
        }

        public string AppsFlyerUid
        {
            get
            {
                return _uid;
            }
        }

        public void OnAppOpenAttribution(System.Collections.Generic.IDictionary<string, string> p)
        {
        }

        public void OnAttributionFailure(string p0)
        {
        }

        public void OnInstallConversionDataLoaded(System.Collections.Generic.IDictionary<string, string> conversionData)
        {
            // A new record on each callback, so values from an earlier delivery never carry over
            // into this one.
            _installInfo = new InstallationInfo();
            _installInfo.AfStatus = Get(conversionData, "af_status");
            _installInfo.AfMessage = Get(conversionData, "af_message");
            _installInfo.MediaSource = Get(conversionData, "media_source");

		    string campaign = Get(conversionData, "campaign");
			string campaignName = Get(conversionData, "campaign_name");

		    // Campaign falls back to campaign_name when the campaign key is missing or holds null;
		    // for example, data with only campaign_name "X" gives Campaign "X".
		    _installInfo.Campaign = campaign ?? campaignName;

            _installInfo.ClickId = Get(conversionData, "clickid");
            _installInfo.AfSiteid = Get(conversionData, "af_siteid");
            _installInfo.AfSub1 = Get(conversionData, "af_sub1");
            _installInfo.AfSub2 = Get (conversionData, "af_sub2");
            _installInfo.AfSub3 = Get (conversionData, "af_sub3");
            _installInfo.AfSub4 = Get (conversionData, "af_sub4");
            _installInfo.AfSub5 = Get (conversionData, "af_sub5");
            _installInfo.ClickTime = Get (conversionData, "click_time");
            _installInfo.InstallTime = Get (conversionData, "install_time");
            _installInfo.Agency = Get (conversionData, "agency");
            _installInfo.IsFb = Get (conversionData, "is_fb");
            _installInfo.Adgroup = Get (conversionData, "adgroup_name");
            _installInfo.AdgroupId = Get (conversionData, "adgroup_id");
            _installInfo.CampaignId = Get (conversionData, "campaign_id");
            _installInfo.Adset = Get (conversionData, "adset_name");
            _installInfo.AdsetId = Get (conversionData, "adset_id");
            _installInfo.AdId = Get (conversionData, "ad_id");
        }
            
        /// <summary>
        /// Returns the value stored under key, or defaultValue (null unless passed) when the key is
        /// absent; a key that is present with a null value also returns null.
        /// </summary>
        private string Get(IDictionary<string, string> conversionData, string key, string defaultValue = null)
        {
            string value;
            if (conversionData.TryGetValue(key, out value))
            {
                return value;
            }

            return defaultValue;
        }

        public void OnInstallConversionFailure(string msg)
        {
            // After a failure the record is non-null but none of its fields come from conversion
            // data.
            _installInfo = new InstallationInfo();
        }
    }
}
