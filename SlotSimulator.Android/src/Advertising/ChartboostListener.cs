/*
 * Turns Chartboost rewarded-video callbacks into the provider's events. It tracks whether the
 * current video finished, so closing reports either completion or an early close.
 */
using Android.App;
using Android.Content;
using SlotTestEngine;


using Android.OS;
using Android.Views;

using Java.Lang;
using Chartboost = Com.Chartboost.Sdk.Chartboost;

namespace SlotSimulator.Android.Advertising
{
    public class ChartboostListener : Com.Chartboost.Sdk.ChartboostDelegate
    {
        private readonly AndroidChartboostProvider _provider;

        /// <summary>
        /// Cleared when a video is shown, set when it completes, and read when it closes.
        /// </summary>
        private bool _isCompleted;
        public ChartboostListener(AndroidChartboostProvider provider) 
        {
            _provider = provider;
        }

        #region Chartboost implementation


        public override void DidDisplayRewardedVideo(string location)
        {
            _provider.OnAdvertisingStarted();
            _isCompleted = false;
        }


        public override void DidCompleteRewardedVideo(string location, int reward)
        {         
            _isCompleted = true;
        }


        /// <summary>
        /// Display, then complete, then close raises AdvertisingCompleted. Display, then close
        /// raises AdvertisingClosed.
        /// </summary>
        public override void DidCloseRewardedVideo(string p0)
        {
            if (_isCompleted)
                _provider.OnAdvertisingCompleted();
            else
                _provider.OnAdvertisingClosed();
        }
        #endregion
    }
}
