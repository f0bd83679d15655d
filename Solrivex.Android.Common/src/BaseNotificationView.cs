/*
 * Base for notification views: looks up a layout by name at runtime and wraps it in a RemoteViews
 * that subclasses then fill in.
 */
using Android.Content;
using Android.Widget;

namespace Solrivex.Android
{
	public class BaseNotificationView
	{
		protected readonly Context Context;
		
		public BaseNotificationView(Context context, string layoutId)
		{
			Context = context;
			int resId = context.Resources.GetIdentifier(layoutId, "layout", context.PackageName);
			ContentView = new RemoteViews(context.PackageName, resId);
		}

		public RemoteViews ContentView { get; }
	}
}
