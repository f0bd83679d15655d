/*
 * Receives push intents as an IntentService and turns them into notification messages for the app.
 * When the main activity is hidden, it also shows a system notification. Construction publishes
 * the instance through a static property and the InstanceCreated event and registers it with
 * AndroidNotificationHelper. The service promotes itself to the foreground with a blank
 * notification on creation (API level 26 and later) and on every start command; a refusal is only
 * logged. Received messages are exposed through ReceivedMessages.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using Solrivex.Android.Common;
using Solrivex.Android.Common.Notifications;
using Solrivex.Common.Notifications;
using MetroLog;

namespace Solrivex.Android.Notifications
{
    [Service(Exported = false)]
    public class SolrivexPushMessageService : IntentService, IPushMessageService
    {
        public static SolrivexPushMessageService Instance { get; private set; }
        /// <summary>
        /// These events start with empty handlers, so they can be raised without null checks.
        /// </summary>
        public static event Action<SolrivexPushMessageService> InstanceCreated = e => { };
        public event Action<AndroidNotificationMessage> MessageReceived = e => { };
        public event Action<string> Registered = e => { };
        public event Action UnRegistered = () => { };

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SolrivexPushMessageService));

        private readonly MessageQueue<INotificationMessage> _messageQueue;
        public IReadOnlyCollection<INotificationMessage> ReceivedMessages => _messageQueue.Items;

        public SolrivexPushMessageService()
        {
            Instance = this;
            // The queue belongs to this instance and is passed into each message built in
            // OnHandleIntent.
            _messageQueue = new MessageQueue<INotificationMessage>();

            AndroidNotificationHelper.RegisterInstance(this);

            InstanceCreated(Instance);
        }

        public const string LocalPushIntendAction = "LocalPushIntendAction";

        public override void OnCreate()
        {
            base.OnCreate();

            if ((int)Build.VERSION.SdkInt >= 26)
            {
                try
                {
                    // The notification needs channel "solrivex.android.channels.default"; its
                    // title and text are left empty.
                    Notification notification = new NotificationCompat.Builder(this, "solrivex.android.channels.default")
                        .SetContentTitle("")
                        .SetContentText("")
                        .Build();

                    // Id 1 is used in both places, so a later StartForeground replaces the same
                    // foreground notification rather than adding another.
                    this.StartForeground(1, notification);
                }
                catch (ForegroundServiceStartNotAllowedException ex)
                {
                    Log.Error("Error on start foreground service: " + ex.Message);
                }
            }
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            var result = base.OnStartCommand(intent, flags, startId);
            // Unlike OnCreate, this runs with no version check; the same exception is caught and
            // logged.
            try
            {
                Notification notification = new NotificationCompat.Builder(this, "solrivex.android.channels.default")
                    .SetContentTitle("")
                    .SetContentText("")
                    .Build();

                this.StartForeground(1, notification);
            }
            catch (ForegroundServiceStartNotAllowedException ex)
            {
                Log.Error("Error on start foreground service: " + ex.Message);
            }

            return result;
        }

        protected override void OnHandleIntent(Intent intent)
        {
            if (intent.Extras != null)
            {
                if (AndroidNotificationHelper.IsPushesEnabled(this))
                {
                    var messageInfo = AndroidNotificationHelper.GetNotificationDescription(intent);

                    // A message is built when at least one of type, text, background or title is
                    // non-blank; an intent with all four blank is dropped. Background is not
                    // passed to the message object, only to the system notification through
                    // messageInfo.
                    if (!string.IsNullOrWhiteSpace(messageInfo.Type) || !string.IsNullOrWhiteSpace(messageInfo.Message) ||
                        !string.IsNullOrWhiteSpace(messageInfo.Background) || !string.IsNullOrWhiteSpace(messageInfo.Title))
                    {
                        var message = new AndroidNotificationMessage(messageInfo.Title, _messageQueue, messageInfo.Type, messageInfo.Message);

                        MessageReceived(message);

                        // Listeners always receive the message. The system notification, carrying
                        // an intent for MainActivity, is added only while the main activity is not
                        // visible.
                        if (!MainActivityBase.IsVisible)
                        {
                            var activityIntent = new Intent(this, typeof(MainActivity));
                            AndroidNotificationHelper.ShowUINotification(this, activityIntent, messageInfo, new ApkResources());
                        }
                    }
                }
            }
        }
    }
}
