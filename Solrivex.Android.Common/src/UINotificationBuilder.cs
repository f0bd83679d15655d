/*
 * Fluent builder for push notifications. The Set methods store values in fields, and Build turns
 * them into a NotificationCompat notification with an optional custom expanded view. A static
 * history keyed by push type gives each type one notification id and collects its messages. Later
 * pushes of the same type therefore reuse that id and show up to ten recent messages grouped
 * together. Clear resets both the history and the shared id counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Widget;
using AndroidX.Core.App;
using Solrivex.Android.Common;
using Solrivex.Common;

namespace Solrivex.Android
{
    public class UINotificationBuilder
    {
        /// <summary>
        /// Static, so it outlives each builder and all builders share it; only Clear empties it.
        /// </summary>
        private static readonly Dictionary<String, PushDesc> _pushHistory = new Dictionary<String, PushDesc>();

        private readonly IApkResources _apkResources;
        /// <summary>
        /// Serves both as the stack's starting capacity and as the number of messages shown; the
        /// stack itself can grow beyond it.
        /// </summary>
        private const int MaxGroupMessagesCount = 10;
        private const string ExtendedPushLayout = "extended_notification";
        private const string PushLayout = "notification_layout";
        private const string TextItemLayout = "push_item_layout";
        private const string CropBgLayout = "push_bg_crop_layout";
        private const string CropBgAdjustLayout = "push_bg_crop_adjust_layout";
        private const string InsideBgLayout = "push_bg_inside_layout";

        /// <summary>
        /// The counter is reset as well, so after a Clear ids start again at 1, in step with the
        /// empty history.
        /// </summary>
        public static void Clear()
        {
            AndroidNotificationHelper.UniqueNotificationId = 0;
            _pushHistory.Clear();
        }

        #region
        private Color _textColor = Color.White;
        /// <summary>
        /// A size of 0 keeps the layout's own text size, because the views apply only positive
        /// sizes.
        /// </summary>
        private float _titleSize = 0;
        private float _messageSize = 0;
        private string _bg;
        private string _bigBg;
        private bool _enableCropPush;
        private Context _context;
        private Intent _uiIntent;
        private string _title;
        private string _message;
        private global::Android.Net.Uri _sound;
        private string _type;
        #endregion


        public UINotificationBuilder(Context context, IApkResources apkResources)
        {
            _context = context;
            _apkResources = apkResources;        
        }

        public UINotificationBuilder SetTitle(string title)
        {
            _title = title;
            return this;
        }

        public UINotificationBuilder SetTitleSize(float titleSize)
        {
            _titleSize = titleSize;
            return this;
        }
        public UINotificationBuilder SetMessageSize(float messageSize)
        {
            _messageSize = messageSize;
            return this;
        }

        public UINotificationBuilder SetMessage(string message)
        {
            _message = message;
            return this;
        }

        public UINotificationBuilder SetTextColor(Color textColor)
        {
            _textColor = textColor;
            return this;
        }

        public UINotificationBuilder SetBg(string bg)
        {
            // The {name} and {density} placeholders are filled twice to get the normal and the big
            // background. For example, ".../{name}_{density}.png" on a 480 dpi device gives
            // ".../push_480.png" and ".../big_push_480.png". The value "default" has no
            // placeholders, so it passes through unchanged and the download is skipped.
            _bg = bg.Replace("{name}", "push").Replace("{density}", Density);
            _bigBg = bg.Replace("{name}", "big_push").Replace("{density}", Density);
            return this;
        }

        public UINotificationBuilder SetSound(string sound)
        {
            int resId = 0;
            // A sound name that is not in PushSounds leaves resId at 0, which falls back to the
            // system notification sound. A found id becomes an android.resource URI inside this
            // package.
            _apkResources.PushSounds.TryGetValue(sound, out resId);

            if (resId != 0)
                _sound = global::Android.Net.Uri.Parse("android.resource://" + _context.PackageName + "/" + resId);
            else
                _sound = RingtoneManager.GetDefaultUri(RingtoneType.Notification);

            return this;
        }

        public UINotificationBuilder SetType(string type)
        {
            // null becomes an empty string because the type serves both as a history dictionary
            // key and as a URI path segment.
            _type = type ?? string.Empty;
            return this;
        }

        public UINotificationBuilder SetIntent(Intent uiIntent)
        {
            _uiIntent = uiIntent;
            return this;
        }

        public UINotificationBuilder EnableCropPush(bool enable)
        {
            _enableCropPush = enable;
            return this;
        }

        public NotificationResult Build()
        {
            var builder = new NotificationCompat.Builder(_context, "solrivex.android.channels.default")
                .SetContentTitle(_title)
                .SetContentText(_message)
                .SetAutoCancel(true)
                .SetSound(_sound);
            // API 21 and later use SmallIconId; older versions use the full IconId.
            if ((int)global::Android.OS.Build.VERSION.SdkInt >= 21)
            {
                builder.SetSmallIcon(_apkResources.SmallIconId);
            }
            else
            {
                builder.SetSmallIcon(_apkResources.IconId);
            }


            if (_uiIntent != null)
            {
                // The push type becomes the path of a solrivex_push URI set as the intent's data.
                // Every PendingIntent uses request code 1, so this data is what keeps intents for
                // different types apart.
                var data = new global::Android.Net.Uri.Builder().Scheme("solrivex_push").AppendPath(_type).Build();
                _uiIntent.SetData(data);
                builder.SetContentIntent(PendingIntent.GetActivity(_context, 1, _uiIntent, PendingIntentFlags.Immutable));
            }

            var notification = builder.Build();
            
            // The current message is pushed before the latest messages are read. The list
            // therefore always includes it, first, because the stack yields the newest message
            // first.
            var push = AddToHistory(_message, _type);
            var messages = push.GetLast(MaxGroupMessagesCount);
            // On API 16 and later a custom expanded view is attached. When this type has more than
            // one stored message, it uses the group layout and the big background; otherwise it
            // uses the normal ones.
            if (BigContentAvailable)
            {
                if (IsGroupPush(push))
                    notification.BigContentView = BuildBigContentView(messages, BgLayout(true), _apkResources.BigPushBgId, _bigBg).ContentView;
                else
                    notification.BigContentView = BuildBigContentView(messages, BgLayout(false), _apkResources.PushBgId, _bg).ContentView;
            }
            // Every push of a given type carries the same Id; for example, the third "chat" push
            // gets the id of the first.
            return new NotificationResult {Notification = notification, Id = push.Id};
        }

        private string BgLayout(bool isGroup)
        {
            // Crop push chooses the inside layout whether or not the push is grouped. Otherwise,
            // grouped pushes get the crop layout and single pushes get the crop-adjust layout.
            return _enableCropPush ? InsideBgLayout : isGroup ? CropBgLayout : CropBgAdjustLayout;
        }

        private NotificationView BuildContentView(string bgLayout)
        {
            var view = new NotificationView(_context, PushLayout, bgLayout);
            view.SetTitle(_title, _textColor, _titleSize);
            view.AddMessage(_message, _textColor, _messageSize);
            view.SetBackgroundImg(_apkResources.PushBgId);
            if (_bg != "default")
                view.SetBackgroundImg(_bg);
            return view;
        }

        private NotificationView BuildBigContentView(IEnumerable<string> messages, string bgLayout, int bgId, string bg)
        {
            var view = new ExtendedNotificationView(_context, ExtendedPushLayout, TextItemLayout, bgLayout);
            view.SetTitle(_title, _textColor, _titleSize);
            foreach (var message in messages)
                view.AddMessage(message, _textColor, _messageSize);
            // The bundled resource background is set first, so it stays in place if the URL
            // download fails.
            view.SetBackgroundImg(bgId);
            if (bg != "default")
                view.SetBackgroundImg(bg);
            return view;
        }

        private PushDesc AddToHistory(string msg, string type)
        {
            PushDesc push;
            if (!_pushHistory.TryGetValue(type, out push))
            {
                // Because of the pre-increment, the first id given out after Clear is 1.
                push = new PushDesc(++AndroidNotificationHelper.UniqueNotificationId);
                _pushHistory.Add(type, push);
            }
            push.PushMessage(msg);
            return push;
        }

        private string Density
        {
            // DensityDpi as a plain number, for example 480, which SetBg puts into background
            // URLs.
            get { return _context.Resources.DisplayMetrics.DensityDpi.ToString(); }
        }

        private bool BigContentAvailable
        {
            get { return (int)global::Android.OS.Build.VERSION.SdkInt >= 16; }
        }
        
        private bool NeedAllert
        {
            get
            {
                // True from 09:00 up to but not including 22:00, local time.
                return DateTime.Now.Hour >= 9 && DateTime.Now.Hour < 22;
            }
        }

        private bool IsGroupPush(PushDesc push)
        {
            // More than one stored message makes it a group; a type with a single message is shown
            // as a normal push.
            return push.GetLast(MaxGroupMessagesCount).Count() > 1;
        }

        private class PushDesc
        {
            /// <summary>
            /// A stack, so enumeration yields the newest message first. Messages are never removed
            /// from it, so Take(n) limits what is shown, not what is kept.
            /// </summary>
            private readonly Stack<string> _messages;

            public PushDesc(int id)
            {
                Id = id;
                _messages = new Stack<string>(MaxGroupMessagesCount);
            }

            public void PushMessage(string msg)
            {
                _messages.Push(msg);
            }

            public IEnumerable<string> GetLast(int n)
            {
                return _messages.Take(n);
            }

            public int Id { get; private set; }
        }

        public struct NotificationResult
        {
            public Notification Notification;
            public int Id;
        }
    }
}
