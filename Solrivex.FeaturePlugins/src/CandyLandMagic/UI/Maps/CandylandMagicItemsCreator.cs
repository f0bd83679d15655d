/*
 * Builds map item and gift views in bulk. For each index it creates an empty wrapper view through
 * the general view factory, asks the feature's view factory for the matching content node, and
 * parents that node under the wrapper's ItemHolder. The returned lists keep creation order, so
 * position i holds the content made for index i.
 */
using System.Collections.Generic;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.FeaturePlugins.CandylandMagic.ViewFactory;
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Maps
{
    public class CandylandMagicItemsCreator : ICandylandMagicItemsCreator
    {
        private readonly ICandylandMagicViewFactory _CandylandMagicViewFactory;
        private readonly IViewFactory _viewFactory;

        public CandylandMagicItemsCreator(ICandylandMagicViewFactory CandylandMagicViewFactory,
            IViewFactory viewFactory)
        {
            _CandylandMagicViewFactory = CandylandMagicViewFactory;
            _viewFactory = viewFactory;
        }

        /// <summary>
        /// mapIndex selects the item set for a map, while i picks the item inside it; a count of
        /// zero or less returns an empty list.
        /// </summary>
        public List<CandylandMagicItemView> CreateItems(int mapIndex, int itemsCount)
        {
            List<CandylandMagicItemView> holders = new List<CandylandMagicItemView>();
            for (int i = 0; i < itemsCount; i++)
            {
                CandylandMagicItemView item = _viewFactory.CreateView<CandylandMagicItemView>();
                Node view = _CandylandMagicViewFactory.CreateItem(mapIndex, i);
                item.ItemHolder.AddChild(view);
                holders.Add(item);
            }

            return holders;
        }

        public List<CandylandMagicGiftView> CreateGifts(int giftsCount)
        {
            List<CandylandMagicGiftView> gifts = new List<CandylandMagicGiftView>();
            for (int i = 0; i < giftsCount; i++)
            {
                CandylandMagicGiftView item = _viewFactory.CreateView<CandylandMagicGiftView>();
                // Gift boxes depend only on their index, not on the map.
                Node view = _CandylandMagicViewFactory.CreateGiftBox(i);
                item.ItemHolder.AddChild(view);
                gifts.Add(item);
            }

            return gifts;
        }
    }
}
