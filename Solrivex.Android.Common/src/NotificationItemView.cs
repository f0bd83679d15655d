/*
 * A single-item view whose setters all target the view with id "message" inside the given layout.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;

namespace Solrivex.Android
{
	public class NotificationItemView : BaseNotificationView
	{
		public NotificationItemView(Context context, string layoutId)
			: base(context, layoutId)
		{
		}

		public void SetMessage(string message)
		{
			ContentView.SetTextViewText(Context.Resources.GetIdentifier("message", "id", Context.PackageName), message);
		}

		public void SetTextColor(Color color)
		{
			ContentView.SetTextColor(Context.Resources.GetIdentifier("message", "id", Context.PackageName), color);
		}

		public void SetTexSize(float size)
		{
			// The size is applied only on API 16 or later and only when it is positive, so 0 keeps
			// the layout's own size. Unit 2 is the scaled-pixel unit in TypedValue.
			if ((int)Build.VERSION.SdkInt >= 16 && size > 0)
				ContentView.SetTextViewTextSize(Context.Resources.GetIdentifier("message", "id", Context.PackageName), 2, size);
		}
	}
}
