/*
 * Maps any index onto fixed item and gift lists by wrapping around.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Maps
{
	using System.Collections.Generic;

	public class XmasMagicItemsSelector : IXmasMagicItemsSelector
	{
		private readonly List<XmasMagicItemView> _items;
		private readonly List<XmasMagicGiftView> _gifts;

		public XmasMagicItemsSelector(List<XmasMagicItemView> items, List<XmasMagicGiftView> gifts)
		{
			_items = items;
			_gifts = gifts;
		}

		public XmasMagicItemView GetItemByIndex(int index)
		{
			// With 7 items, index 9 gives 9 % 7 = 2. A negative index gives a negative remainder
			// and an empty list divides by zero, so both throw.
			var calculatedIndex = index % _items.Count;
			return _items[calculatedIndex];
		}

		public XmasMagicGiftView GetGiftByIndex(int index)
		{
			var calculatedIndex = index % _gifts.Count;
			return _gifts[calculatedIndex];
		}
	}
}
