/*
 * Wraps the Chartboost SDK's rewarded videos behind IAdvertisingProvider for one Android activity.
 * Init must run before the other calls: it creates the ChartboostListener, starts the SDK, caches
 * a video at the default location and registers the listener. The listener then calls
 * OnAdvertisingStarted, OnAdvertisingCompleted or OnAdvertisingClosed, which raise the matching
 * events.
 */
using System;
using Android.App;
using Com.Chartboost.Sdk;
using Com.Chartboost.Sdk.Libraries;
using SlotTestEngine;

namespace SlotSimulator.Android.Advertising
{
    public class AndroidChartboostProvider : IAdvertisingProvider
    {
        private readonly Activity _activity;
        private ChartboostListener _handler;
        /// <summary>
        /// Each event starts with an empty handler, so raising it with no subscribers cannot throw
        /// a NullReferenceException.
        /// </summary>
        public event Action AdvertisingStarted = () =>
        {
        };

        public event Action AdvertisingCompleted = () =>
        {
        };

        public event Action AdvertisingClosed = () =>
        {
        };

        public AndroidChartboostProvider(Activity activity)
        {
            _activity = activity;
        }

        public void OnAdvertisingStarted()
        {
            AdvertisingStarted();
        }

        public void OnAdvertisingCompleted()
        {
            AdvertisingCompleted();
        }

        public void OnAdvertisingClosed()
        {
            AdvertisingClosed();
        }

        public void Init()
        {
            _handler = new ChartboostListener(this);
            Chartboost.StartWithAppId(_activity, "YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
            Chartboost.LoggingLevel = CBLogging.Level.All;
            Chartboost.OnCreate(_activity);
            Chartboost.OnStart(_activity);
            Chartboost.CacheRewardedVideo(CBLocation.LocationDefault);
            // The listener is registered last, after the SDK has started and caching was
            // requested.
            Chartboost.SetDelegate(_handler);
        }

        /// <summary>
        /// If nothing is cached, caching is requested first, and the result comes from a second
        /// check.
        /// </summary>
        public bool Available()
        {
            if (!Chartboost.HasRewardedVideo(CBLocation.LocationDefault))
                Chartboost.CacheRewardedVideo(CBLocation.LocationDefault);
            return Chartboost.HasRewardedVideo(CBLocation.LocationDefault);
        }

        public void PlayAd()
        {
            Chartboost.ShowRewardedVideo(CBLocation.LocationDefault);
        }

        /// <summary>
        /// These lifecycle calls must come from the host activity's matching callbacks.
        /// </summary>
        public void OnResume()
        {
            Chartboost.OnResume(_activity);
        }

        public void OnPause()
        {
            Chartboost.OnPause(_activity);
        }

        /// <summary>
        /// Returns whether the SDK handled the back press, so the caller can skip its own handling
        /// when true.
        /// </summary>
        public bool HandleBackKey()
        {
            return Chartboost.OnBackPressed();
        }
    }
}
