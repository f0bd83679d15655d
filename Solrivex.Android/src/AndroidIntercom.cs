/*
 * Connects the app's Intercom abstraction to the Intercom Android SDK. InitAndroid runs once at
 * app start and hides the launcher and in-app messages. Initialize then registers the current user
 * when inbox or lobby chat is enabled. The show and hide methods check the same client properties
 * before they change the launcher or open the messenger. Unread counts flow from the SDK through
 * UnreadConversationListener into InvokeUnreadCountChanged and the base event. Dispose removes the
 * listener and logs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Intercom;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Xamarin.Android.Intercom;
using Xamarin.Android.Intercom.Identity;
using IIntercom = Solrivex.Common.Intercom.IIntercom;

namespace Solrivex.Android
{
    public class AndroidIntercom : BaseIntercom
    {
        private readonly IIntercomClientEvents _clientEvents;

        /// <summary>
        /// The listener is created once and kept across re-initializations, so this instance adds
        /// at most one listener to the SDK.
        /// </summary>
        private IUnreadConversationCountListener _unreadConversationListener;
        private bool _isInitCompleted;
        private string _previousUserId;
        private string _previousTrackedType;

        public override bool UseCustomLauncher => clientProperties.Get<bool>("intercom.useCustomLauncher", false);

        public AndroidIntercom(IUserInfoHolder userInfo, IClientProperties clientProperties, IDisplayConfiguration displayConfiguration,
            IIntercomClientEvents clientEvents) : base(userInfo, clientProperties, displayConfiguration)
        {
            _clientEvents = clientEvents;
        }

        public override void Initialize()
        {
            // && binds tighter than ||, so this returns when both features are off or when there
            // is no user. With inbox on, lobby off and a user present, the code carries on.
            if (!clientProperties.Get<bool>("intercom.inbox.enabled", false) &&
                !clientProperties.Get<bool>("intercom.lobby.enabled", false) ||
                userInfoHolder?.User == null)
            {
                return;
            }

            // Repeat calls for the same user do nothing. A different user first logs out the
            // previous registration.
            if (_isInitCompleted)
            {
                if (userInfoHolder.User.UserId == _previousUserId)
                {
                    return;
                }
                else
                {
                    Intercom.Client().Logout();
                }
            }

            _previousUserId = userInfoHolder.User.UserId;
            _isInitCompleted = true;

            // A null user id is registered as an empty string.
            Registration registration = Registration.Create().WithUserId(userInfoHolder.User.UserId ?? "");

            Intercom.Client().RegisterIdentifiedUser(registration);
            // The launcher stays hidden after registration until ShowMinimized reveals it.
            Intercom.Client().SetLauncherVisibility(Intercom.Visibility.Gone);

            var userAttributesBuilder = new UserAttributes.Builder()
                .WithUserId(userInfoHolder.User.UserId)
                .WithName(userInfoHolder.User.Name);
            // The user flag is compared with true, so null and false both skip the test-user
            // attributes.
            if (userInfoHolder.User.CheatUser == true)
            {
                userAttributesBuilder.WithCustomAttribute("CHEAT USER", true);
                userAttributesBuilder.WithCustomAttribute("TEST USER", true);
            }

            Intercom.Client().UpdateUser(userAttributesBuilder.Build());

            if (_unreadConversationListener == null)
            {
                _unreadConversationListener = new UnreadConversationListener(this);
                Intercom.Client().AddUnreadConversationCountListener(_unreadConversationListener);
            }

            // In-app message visibility is applied again on every registration, following the
            // current property value.
            ConfigureInAppMessages();
        }

        private void ConfigureInAppMessages()
        {
            var inAppMessagesConfiguration = clientProperties.Get<bool>("intercom.inAppVisible", false)
                ? Intercom.Visibility.Visible
                : Intercom.Visibility.Gone;
            Intercom.Client().SetInAppMessageVisibility(inAppMessagesConfiguration);
        }

        public override void ShowMaximized(IntercomPlace place = IntercomPlace.Inbox)
        {
            // Returns only when the requested place's own feature is off. Any place other than
            // Inbox or Lobby always passes.
            if (place == IntercomPlace.Inbox && !clientProperties.Get<bool>("intercom.inbox.enabled", false) ||
                place == IntercomPlace.Lobby && !clientProperties.Get<bool>("intercom.lobby.enabled", false))
            {
                return;
            }

            _clientEvents.ChatOpened(place);
            Intercom.Client().DisplayMessenger();
        }

        public override void ShowMinimized(IntercomPlace place = IntercomPlace.Inbox)
        {
            if (place == IntercomPlace.Inbox && !clientProperties.Get<bool>("intercom.inbox.enabled", false) ||
                place == IntercomPlace.Lobby && !clientProperties.Get<bool>("intercom.lobby.enabled", false) ||
                UseCustomLauncher)
            {
                return;
            }

            // Records the place for the base class before the launcher appears.
            LastIntercomPlace = place;

            Intercom.Client().SetLauncherVisibility(Intercom.Visibility.Visible);
        }

        public override void Hide()
        {
            if (!clientProperties.Get<bool>("intercom.inbox.enabled", false) &&
                !clientProperties.Get<bool>("intercom.lobby.enabled", false))
            {
                return;
            }
            Intercom.Client().SetLauncherVisibility(Intercom.Visibility.Gone);
        }

        public static void InitAndroid(global::Android.App.Application app)
        {
            Intercom.Initialize(app, "YOUR_INTERCOM_API_KEY", "YOUR_INTERCOM_APP_ID");
            // The SDK starts with both the launcher and in-app messages hidden. Initialize and
            // ShowMinimized change them later.
            Intercom.Client().SetLauncherVisibility(Intercom.Visibility.Gone);
            Intercom.Client().SetInAppMessageVisibility(Intercom.Visibility.Gone);
        }

        public override Task<int> GetUnreadMessagesCount()
        {
            // Reads the SDK's current count synchronously and wraps it in an already completed
            // task.
            return Task.FromResult(Intercom.Client().UnreadConversationCount);
        }

        public override void Dispose()
        {
            if (_unreadConversationListener != null)
            {
                Intercom.Client()?.RemoveUnreadConversationCountListener(_unreadConversationListener);
            }
            Intercom.Client()?.Logout();
        }

        public void InvokeUnreadCountChanged(int count)
        {
            TriggerUnreadCountEvent(count);
        }

        protected override void TrackInternalEvents(string key, Dictionary<string, string> metadata = null)
        {
            try
            {
                // Only consecutive repeats of a key are dropped, and metadata is ignored for this
                // check. For "spin", "spin", "bonus", "spin" the SDK logs spin, bonus and spin.
                // The key is stored before logging, so a log call that throws still blocks the
                // next identical key.
                if (key == _previousTrackedType)
                {
                    return;
                }
                _previousTrackedType = key;
                if (metadata == null || metadata.Count == 0)
                {
                    Intercom.Client().LogEvent(key);
                }
                else
                {
                    // The SDK takes object values, so each string value is copied into a new
                    // dictionary as an object.
                    IDictionary<string, object> data = metadata.ToDictionary(pair => pair.Key, pair => (object)pair.Value);
                    Intercom.Client().LogEvent(key, data);
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so the SDK can hold it as a Java listener.
    /// </summary>
    class UnreadConversationListener : Java.Lang.Object, IUnreadConversationCountListener
    {
        private AndroidIntercom _androidIntercom;

        public UnreadConversationListener(AndroidIntercom androidIntercom)
        {
            _androidIntercom = androidIntercom;
        }

        public void OnCountUpdate(int unreadCount)
        {
            _androidIntercom?.InvokeUnreadCountChanged(unreadCount);
        }
    }
}
