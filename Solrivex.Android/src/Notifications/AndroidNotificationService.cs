/*
 * Sets up push notifications through two channels: Firebase messaging for device tokens and
 * OneSignal for user-linked pushes. A messaging service forwards each new Firebase token through a
 * static event. AndroidNotificationService subscribes to that event on construction and
 * unsubscribes in Dispose. Firebase and OneSignal state live in static fields shared by all
 * instances, so Firebase is created once and the OneSignal user link is retried until it completes
 * once. Registering and unregistering toggle both the local push flag and OneSignal, and
 * registering also reports the current Firebase token.
 */
using Android.App;
using Android.Gms.Extensions;
using Firebase;
using Firebase.Messaging;
using Solrivex.Android.Common;
using Solrivex.Android.Common.Notifications;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Push;
using Solrivex.Network.Services;
using Solrivex.Shared.Constants;
using MetroLog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OneSignalSDK.Xamarin;
using OneSignalSDK.Xamarin.Core;

namespace Solrivex.Android.Notifications
{
    [Service(Exported = true)]
    [IntentFilter(new[] { "android.intent.action.BOOT_COMPLETED" })]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class SolrivexFirebaseMessagingService : FirebaseMessagingService
    {
        // Starts with an empty handler, so raising it needs no null check.
        public static event Action<string> OnTokenRefreshed = e => { };
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SolrivexFirebaseMessagingService));

        public override void OnNewToken(string token)
        {
            var refreshedToken = token;
            OnTokenRefreshed(refreshedToken);
        }
    }

    public class AndroidNotificationService : BaseAndroidNotificationService
    {
        protected static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AndroidNotificationService>();

        private static FirebaseApp _firebaseApp;
        private static MainActivityBase MainActivity;
        private static IAuthorizationHolder _authorizationHolder;
        private static IClientProperties _clientProperties;
        private static bool _userIdInitialized;


        public AndroidNotificationService(Activity activity, PushApiService pushService, ISessionHolder sessionHolder,
            IClientProperties clientProperties, IAuthorizationHolder authorizationHolder)
            : base(activity, pushService, sessionHolder, clientProperties)
        {
            SolrivexFirebaseMessagingService.OnTokenRefreshed += OnRegistered;

            // These statics must be assigned before Initialize, which reads _clientProperties. The
            // cast throws if the activity is not a MainActivityBase.
            MainActivity = (MainActivityBase)activity;
            _authorizationHolder = authorizationHolder;
            _clientProperties = clientProperties;

            Initialize(activity);
        }

        private static void Initialize(Activity activity)
        {
            // Only the first constructed instance creates the Firebase app. Later instances skip
            // this whole block, including the OneSignal call.
            if (_firebaseApp == null)
            {
                var options = new FirebaseOptions.Builder()
                    .SetProjectId(Constants.FirebaseNotificationConfig.ProjectId)
                    .SetApplicationId(Constants.FirebaseNotificationConfig.ApplicationId)
                    .SetApiKey(Constants.FirebaseNotificationConfig.ApiKey)
                    .SetDatabaseUrl(Constants.FirebaseNotificationConfig.DatabaseUrl)
                    .SetStorageBucket(Constants.FirebaseNotificationConfig.StorageBucket)
                    .Build();

                _firebaseApp = FirebaseApp.InitializeApp(activity, options);

                // A missing "oneSignal.enabled" property counts as enabled.
                if (_clientProperties.Get("oneSignal.enabled", true))
                {
                    InitUserIdIfNeeded();
                }
            }
        }

        private static async void InitUserIdIfNeeded()
        {
            Log.Info($"OneSignal InitUserIdIfNeeded");
            // Runs only once a user id exists and until linking has completed. With no user id it
            // only logs, and RegisterInternal calls it again later.
            if (!_userIdInitialized && _authorizationHolder.UserId != null)
            {
                Log.Info($"OneSignal NotificationPermission = {OneSignal.Default.NotificationPermission}");

                // Awaits the user's answer to the push permission prompt. ConfigureAwait(false)
                // lets the rest continue off the caller's context.
                var permission = await OneSignal.Default.PromptForPushNotificationsWithUserResponse().ConfigureAwait(false);
                Log.Info($"OneSignal NotificationPermission = {permission}");

                OneSignal.Default.NotificationOpened += DefaultOnNotificationOpened;

                var setExternalUserIdResult = await OneSignal.Default.SetExternalUserId(_authorizationHolder.UserId);

                var deviceState = OneSignal.Default.DeviceState;
                Log.Info($"OneSignal information: SetExternalUserId == {setExternalUserIdResult} userId = {deviceState?.userId}");

                // Set only after the external user id call returns, so a throw before this point
                // leaves the link to be attempted on the next call.
                _userIdInitialized = true;

                OneSignal.Default.PushEnabled = true;
            }
        }

        private static void DefaultOnNotificationOpened(NotificationOpenedResult result)
        {
            var additionalData = result.notification.additionalData;

            // Any opened notification marks the activity as started from a push. A gift id is
            // copied as text only when the payload has a "gift_id" key.
            MainActivity.StartedFromPush = true;

            if (additionalData != null && additionalData.ContainsKey("gift_id"))
            {
                MainActivity.PushNotificationGiftId = additionalData.GetValueOrDefault("gift_id").ToString();
            }
        }


        protected override async Task RegisterInternal()
        {
            // The OneSignal link is attempted only when the activity is the concrete MainActivity
            // and OneSignal is enabled. It runs without being awaited, so the token fetch proceeds
            // alongside it.
            if (Activity is MainActivity mainActivity && _clientProperties.Get("oneSignal.enabled", true))
            {
                InitUserIdIfNeeded();
            }

            AndroidNotificationHelper.EnablePushes(Activity, true);
            OneSignal.Default.PushEnabled = true;
            // The current token goes through the same OnRegistered path used for refreshed tokens.
            var token = await FirebaseMessaging.Instance.GetToken();
            OnRegistered(token.ToString());
        }

        protected override void UnRegisterInternal()
        {
            AndroidNotificationHelper.EnablePushes(Activity, false);
            OneSignal.Default.PushEnabled = false;
            OnUnRegistered();
        }

        public override void Dispose()
        {
            OneSignal.Default.NotificationOpened -= DefaultOnNotificationOpened;
            SolrivexFirebaseMessagingService.OnTokenRefreshed -= OnRegistered;

            base.Dispose();
        }
    }
}
