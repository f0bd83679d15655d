/*
 * A notification view that shows a list of messages. Each AddMessage builds its own item layout
 * and adds it to the msg_holder container.
 */
using Android.Content;
using Android.Graphics;

namespace Solrivex.Android
{
	public class ExtendedNotificationView : NotificationView
	{
		private readonly string _itemLayoutId;

		public ExtendedNotificationView(Context context, string layoutId, string itemLayoutId, string bgLayoutId)
			: base(context, layoutId, bgLayoutId)
		{
			_itemLayoutId = itemLayoutId;
			// Removes any children the layout already has in msg_holder, so the container holds
			// only messages added later.
			ContentView.RemoveAllViews(Context.Resources.GetIdentifier("msg_holder", "id", Context.PackageName));
		}

		public override void AddMessage(string msg, Color textColor, float size)
		{
			var item = new NotificationItemView(Context, _itemLayoutId);
			item.SetMessage(msg);
			item.SetTextColor(textColor);
			item.SetTexSize(size);
			ContentView.AddView(Context.Resources.GetIdentifier("msg_holder", "id", Context.PackageName), item.ContentView);
		}
	}
}
