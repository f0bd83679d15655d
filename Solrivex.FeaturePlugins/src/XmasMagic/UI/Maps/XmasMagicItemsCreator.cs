/*
 * Builds map views by pairing a wrapper view from the generic view factory with a feature-specific
 * graphic. Each item or gift wrapper receives its graphic as a child of its ItemHolder, and the
 * wrappers come back in creation order.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Maps
{
	using Solrivex.Common.View;
	using Solrivex.FeaturePlugins.XmasMagic.ViewFactory;
	using System.Collections.Generic;

	public class XmasMagicItemsCreator : IXmasMagicItemsCreator
	{
		private readonly IXmasMagicViewFactory _xmasMagicViewFactory;
		private readonly IViewFactory _viewFactory;

		public XmasMagicItemsCreator(IXmasMagicViewFactory xmasMagicViewFactory, IViewFactory viewFactory)
		{
			_xmasMagicViewFactory = xmasMagicViewFactory;
			_viewFactory = viewFactory;
		}

		public List<XmasMagicItemView> CreateItems(int mapIndex, int itemsCount)
		{
			var items = new List<XmasMagicItemView>();

			// A count of zero or less returns an empty list. Graphics are created per index:
			// itemsCount 3 calls CreateItem(mapIndex, i) for i = 0, 1 and 2, in that order.
			for (int i = 0; i < itemsCount; i++)
			{
				var item = _viewFactory.CreateView<XmasMagicItemView>();
				var itemView = _xmasMagicViewFactory.CreateItem(mapIndex, i);
				item.ItemHolder.AddChild(itemView);
				items.Add(item);
			}

			return items;
		}

		public List<XmasMagicGiftView> CreateGifts(int giftsCount)
		{
			var items = new List<XmasMagicGiftView>();

			// Gift boxes depend only on their index, not on a map.
			for (int i = 0; i < giftsCount; i++)
			{
				var item = _viewFactory.CreateView<XmasMagicGiftView>();
				var itemView = _xmasMagicViewFactory.CreateGiftBox(i);
				item.ItemHolder.AddChild(itemView);
				items.Add(item);
			}

			return items;
		}
	}
}
