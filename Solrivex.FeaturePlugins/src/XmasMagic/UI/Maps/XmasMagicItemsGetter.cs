/*
 * Reads back item and gift views already placed in the scene under holder nodes named by index. It
 * walks from the highest index down and skips holders that have no child.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Maps
{
	using Pulse.Scene;
	using System.Collections.Generic;

	public class XmasMagicItemsGetter : IXmasMagicItemsGetter
	{
		private const int ITEMS_COUNT = 7;
		private const int GIFTS_COUNT = 6;
		private readonly Node _view;

		public XmasMagicItemsGetter(Node view)
		{
			_view = view;
		}

		public List<XmasMagicItemView> GetHoldersItems()
		{
			var items = new List<XmasMagicItemView>();

			// Visits itemHolder_6 down to itemHolder_0, seven holders, so the list is in
			// descending holder order.
			for (int i = GIFTS_COUNT; i >= 0; i--)
			{
				var holder = _view.FindById<Node>($"itemHolder_{i}");
				if (holder.Children.Count == 0)
				{
					continue;
				}
				// The first child must be an XmasMagicItemView, or the cast throws
				// InvalidCastException.
				items.Add((XmasMagicItemView)holder.Children[0]);
			}
			return items;
		}

		public List<XmasMagicGiftView> GetHoldersGifts()
		{
			var items = new List<XmasMagicGiftView>();

			// The loop stops before 0, so it visits giftBoxHolder_6 down to giftBoxHolder_1.
			for (int i = GIFTS_COUNT; i > 0; i--)
			{
				var holder = _view.FindById<Node>($"giftBoxHolder_{i}");
				if (holder.Children.Count == 0)
				{
					continue;
				}
				items.Add((XmasMagicGiftView)holder.Children[0]);
			}
			return items;
		}
	}
}
