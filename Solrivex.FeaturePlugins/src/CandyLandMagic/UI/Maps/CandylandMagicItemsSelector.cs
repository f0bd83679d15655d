/*
 * Maps any non-negative step index onto a fixed list of item or gift views by wrapping around with
 * the remainder operator.
 */
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Maps
{
    public class CandylandMagicItemsSelector : ICandylandMagicItemsSelector
    {
        private readonly List<CandylandMagicItemView> _items;
        private readonly List<CandylandMagicGiftView> _gifts;

        public CandylandMagicItemsSelector(List<CandylandMagicItemView> items, List<CandylandMagicGiftView> gifts)
        {
            _items = items;
            _gifts = gifts;
        }

        public CandylandMagicItemView GetItemByIndex(int index)
        {
            // With 7 items, index 9 gives 9 % 7 = 2; an empty list makes the remainder throw
            // DivideByZeroException.
            int scaledIndex = index % _items.Count;
            return _items[scaledIndex];
        }

        public CandylandMagicGiftView GetGiftByIndex(int index)
        {
            int scaledIndex = index % _gifts.Count;
            return _gifts[scaledIndex];
        }
    }
}
