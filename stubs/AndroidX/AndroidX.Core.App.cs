// Plain stand-in for AndroidX Core's NotificationCompat (AndroidX.Core.App), written from the
// callers in Solrivex.Android and Solrivex.Android.Common: the builder takes what it is given and
// builds a plain notification; nothing is shown.
using Android.App;
using Android.Content;

namespace AndroidX.Core.App
{
	public class NotificationCompat : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			public Builder(Context context, string channelId)
			{
			}

			public Builder SetContentTitle(string title) => this;

			public Builder SetContentText(string text) => this;

			public Builder SetAutoCancel(bool autoCancel) => this;

			public Builder SetSound(Android.Net.Uri sound) => this;

			public Builder SetSmallIcon(int icon) => this;

			public Builder SetContentIntent(PendingIntent intent) => this;

			public Notification Build() => new Notification();
		}
	}
}
