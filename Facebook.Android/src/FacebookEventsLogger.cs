/*
 * Sends app analytics events through the Android SDK's AppEventsLogger. ActivateApp creates a
 * fresh logger once the SDK is fully initialized, and DeactivateApp and Dispose flush and release
 * it. Each Log* method packs its arguments into a Bundle and hands a lambda to LogSafe, which uses
 * the current logger. When no logger exists, the event is dropped. _syncLock guards the shared
 * _logger field, so events logged before a successful ActivateApp, or after deactivation, are
 * lost.
 */
using System;
using Android.App;
using Android.OS;
using Facebook.Common;
using Xamarin.Facebook;
using Xamarin.Facebook.AppEvents;
using MetroLog;

namespace Facebook.Android
{
    public class FacebookEventsLogger : IFbLogger
    {
        static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FacebookEventsLogger>();

        readonly Activity _activity;
        /// <summary>
        /// Null until ActivateApp succeeds, and null again after DeactivateApp or Dispose; it is
        /// replaced only while _syncLock is held.
        /// </summary>
        AppEventsLogger _logger;
        readonly object _syncLock = new object();

        public FacebookEventsLogger(Activity activity)
        {
            this._activity = activity;
        }

        public void ActivateApp()
        {
            // Leaves the logger unset when the SDK isn't fully initialized, so later Log* calls
            // are silently dropped until another ActivateApp succeeds.
            if (!FacebookSdk.IsFullyInitialized)
            {
                return;
            }

            FacebookSdk.AutoLogAppEventsEnabled = true;
            AppEventsLogger.ActivateApp(_activity.Application);

            lock (_syncLock)
            {
                // Closing first flushes and disposes any logger from an earlier activation before
                // creating a new one, so repeated activations don't leave an old logger open.
                CloseLogger();
                InitLogger();
            }
        }


        public void LogRegistrationCompleted(string registrationType)
        {
            var parameters = new Bundle();
            parameters.PutString(AppEventsConstants.EventParamRegistrationMethod, registrationType);
            // The event name is a literal string rather than an SDK constant.
            LogSafe(logger => logger.LogEvent("fb_mobile_complete_registration", parameters));
        }

        public void LogPurchaseInitiated(double sum, string currency, string type, string contentId)
        {
            var parameters = new Bundle();
            parameters.PutString(AppEventsConstants.EventParamCurrency, currency);
            parameters.PutString(AppEventsConstants.EventParamContentType, type);
            parameters.PutString(AppEventsConstants.EventParamContentId, contentId);
            // sum is passed as the event's value, separately from the parameter bundle.
            LogSafe(logger => logger.LogEvent("fb_mobile_initiated_checkout", sum, parameters));
        }

        public void LogPurchase(double sum, string currency, string type, string contentId)
        {
            var parameters = new Bundle();
            parameters.PutString(AppEventsConstants.EventParamCurrency, currency);
            parameters.PutString(AppEventsConstants.EventParamContentType, type);
            parameters.PutString(AppEventsConstants.EventParamContentId, contentId);
            LogSafe(logger => logger.LogEvent(AppEventsConstants.EventNameInAppPurchase, sum, parameters));
        }

        public void LogPurchaseCanceled(double sum, string currency, string type, string contentId, string cancelReason)
        {
            var parameters = new Bundle();
            parameters.PutString(AppEventsConstants.EventParamCurrency, currency);
            parameters.PutString(AppEventsConstants.EventParamContentType, type);
            parameters.PutString(AppEventsConstants.EventParamContentId, contentId);
            // The cancel reason is stored under a custom key, not an SDK parameter constant.
            parameters.PutString("Cancel Reason", cancelReason);
            LogSafe(logger => logger.LogEvent("fb_mobile_purchase_failed", sum, parameters));
        }

        public void DeactivateApp()
        {
            Log.Info("Deactivate App");

            // This checks IsInitialized, while ActivateApp checks IsFullyInitialized. When this
            // check fails, the logger is left in place and nothing is flushed.
            if (!FacebookSdk.IsInitialized)
            {
                Log.Info("Facebook SDK is not initialized");
                return;
            }

            lock (_syncLock)
            {
                Log.Info("Closing logger");

                CloseLogger();
            }

            Log.Info("App deactivated");
        }

        void InitLogger()
        {
            _logger = AppEventsLogger.NewLogger(_activity);
        }

        /// <summary>
        /// Flush runs before Dispose so buffered events are pushed out before release. Nulling the
        /// field makes LogSafe drop later events and makes a second call a no-op.
        /// </summary>
        void CloseLogger()
        {
            if (_logger != null)
            {
                _logger.Flush();
                _logger.Dispose();
                _logger = null;
            }
        }

        /// <summary>
        /// Only the read of the field is locked; the returned logger may be null.
        /// </summary>
        AppEventsLogger GetLogger()
        {
            lock (_syncLock)
            {
                return _logger;
            }
        }

        /// <summary>
        /// Runs realLog against the current logger. With no logger the event is discarded, and any
        /// exception thrown while logging is swallowed, so callers never see logging failures.
        /// </summary>
        public void LogSafe(Action<AppEventsLogger> realLog)
        {
            var logger = GetLogger();
            if (logger != null)
            {
                try
                {
                    realLog(logger);
                }
                catch
                {
                    // ignore
                }
            }
        }


        public void LogContent(string type, string contentId)
        {
            var parameters = new Bundle();
            parameters.PutString(AppEventsConstants.EventParamContentType, type);
            // The content type is always added, but the content id only when it is non-null.
            if (contentId != null)
            {
                parameters.PutString(AppEventsConstants.EventParamContentId, contentId);
            }

            LogSafe(logger => logger.LogEvent(AppEventsConstants.EventNameViewedContent, parameters));
        }

        public void LogLevel(int level)
        {
            var parameters = new Bundle();
            parameters.PutInt(AppEventsConstants.EventParamLevel, level);

            LogSafe(logger => logger.LogEvent(AppEventsConstants.EventNameAchievedLevel, parameters));
        }

        public void LogSharing(string objectParamName, string giftToken)
        {
            var parameters = new Bundle();
            parameters.PutString(AppEventsConstants.EventParamContentType, objectParamName);
            parameters.PutString(AppEventsConstants.EventParamContentId, giftToken);

            // Custom event name; the gift token is sent as the content id.
            LogSafe(logger => logger.LogEvent("FB share", parameters));
        }

        public void LogAchievement(string contentType, string contentId)
        {
            var parameters = new Bundle();
            parameters.PutString(AppEventsConstants.EventParamContentType, contentType);
            if (contentId != null)
            {
                parameters.PutString(AppEventsConstants.EventParamContentId, contentId);
            }

            LogSafe(logger => logger.LogEvent(AppEventsConstants.EventNameUnlockedAchievement, parameters));
        }

        public void LogInvite(string contentType, string contentId, int count)
        {
            var parameters = new Bundle();
            parameters.PutString(AppEventsConstants.EventParamContentType, contentType);
            if (contentId != null)
            {
                parameters.PutString(AppEventsConstants.EventParamContentId, contentId);
            }
            // count is both the item-count parameter and the event's value passed to LogEvent.
            parameters.PutInt(AppEventsConstants.EventParamNumItems, count);

            LogSafe(logger => logger.LogEvent("Invite", count, parameters));
        }


        /// <summary>
        /// Unlike DeactivateApp, this closes the logger without checking whether the SDK is
        /// initialized.
        /// </summary>
        public void Dispose()
        {
            lock (_syncLock)
            {
                CloseLogger();
            }
        }
    }
}
