/*
 * Standard notification content. It sets the title and message text in the main layout. It places
 * a background image by building a separate background layout and inserting it into bg_holder. The
 * background comes either from a drawable resource or from a download at a URL, and the URL
 * version returns whether it worked.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using System.Net.Http;
using Android.App;
using Java.Net;

namespace Solrivex.Android
{
	public class NotificationView : BaseNotificationView
	{
		/// <summary>
		/// Name of the layout used for the background item; that layout needs a view with id
		/// "background".
		/// </summary>
		private readonly string _bgLayoutId;

		public NotificationView(Context context, string layoutId, string bgLayoutId)
			: base(context, layoutId)
		{
			_bgLayoutId = bgLayoutId;
		}

		public void SetTitle(string title, Color textColor, float size)
		{
			ContentView.SetTextViewText(Context.Resources.GetIdentifier("title", "id", Context.PackageName), title);
			ContentView.SetTextColor(Context.Resources.GetIdentifier("title", "id", Context.PackageName), textColor);
			if ((int) Build.VERSION.SdkInt >= 16 && size > 0)
				ContentView.SetTextViewTextSize(Context.Resources.GetIdentifier("title", "id", Context.PackageName), 2, size);
		}

		/// <summary>
		/// Virtual so that ExtendedNotificationView can add list items instead of filling the
		/// single message field.
		/// </summary>
		public virtual void AddMessage(string message, Color textColor, float size)
		{
			ContentView.SetTextViewText(Context.Resources.GetIdentifier("message", "id", Context.PackageName), message);
			ContentView.SetTextColor(Context.Resources.GetIdentifier("message", "id", Context.PackageName), textColor);
			if ((int) Build.VERSION.SdkInt >= 16 && size > 0)
				ContentView.SetTextViewTextSize(Context.Resources.GetIdentifier("message", "id", Context.PackageName), 2, size);
		}

		public void SetBackgroundImg(int resourceId)
		{
			var item = new NotificationItemView(Context, _bgLayoutId);
			item.ContentView.SetImageViewResource(Context.Resources.GetIdentifier("background", "id", Context.PackageName), resourceId);
			// bg_holder is cleared first, so calling this again replaces the background and does
			// not stack a second one.
			ContentView.RemoveAllViews(Context.Resources.GetIdentifier("bg_holder", "id", Context.PackageName));
			ContentView.AddView(Context.Resources.GetIdentifier("bg_holder", "id", Context.PackageName), item.ContentView);
		}

		/// <summary>
		/// Any exception is caught and turned into false. A failed download or decode returns
		/// before bg_holder is touched, so the earlier background stays.
		/// </summary>
		public bool SetBackgroundImg(string url)
		{
			try
			{
				return SetBgImg(url);
			}
			catch
			{
				return false;
			}
		}

		private bool SetBgImg(string url)
		{
			var item = new NotificationItemView(Context, _bgLayoutId);
			Bitmap bmp = null;
			using (var client = new HttpClient())
			using (var stream = client.GetStreamAsync(url).Result)
			{
				// InDensity 240 sets the density the decoder treats the source image as having.
				bmp = BitmapFactory.DecodeStream(stream, null, new BitmapFactory.Options { InDensity = 240, InScaled = true });
			}

			// DecodeStream returns null when the data is not a decodable image, for example an
			// HTML error page.
			if (bmp == null)
				return false;

			item.ContentView.SetImageViewBitmap(Context.Resources.GetIdentifier("background", "id", Context.PackageName), bmp);
			ContentView.RemoveAllViews(Context.Resources.GetIdentifier("bg_holder", "id", Context.PackageName));
			ContentView.AddView(Context.Resources.GetIdentifier("bg_holder", "id", Context.PackageName), item.ContentView);
			return true;
		}
	}
}
