/*
 * Collects item and gift views that are already placed in a scene. It looks up numbered holder
 * nodes, takes each holder's first child and skips empty holders.
 */
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Maps
{
    public class CandylandMagicItemsGetter : ICandylandMagicItemsGetter
    {
        private const int ITEMS_COUNT = 7;
        private const int GIFTS_COUNT = 6;

        private readonly Node _view;

        public CandylandMagicItemsGetter(Node view)
        {
            _view = view;
        }

        public List<CandylandMagicItemView> GetHoldersItems()
        {
            List<CandylandMagicItemView> items = new List<CandylandMagicItemView>();
            // Walks holder ids from 6 down to 0, so at most seven items come back, ordered from
            // holder 6 to holder 0.
            for (int i = GIFTS_COUNT; i >= 0; i--)
            {
                Node holder = _view.FindById<Node>(string.Format("itemHolder_{0}", i));
                if (holder.Children.Count == 0)
                    continue;
                items.Add((CandylandMagicItemView) holder.Children[0]);
            }

            return items;
        }

        public List<CandylandMagicGiftView> GetHoldersGifts()
        {
            List<CandylandMagicGiftView> giftBoxes = new List<CandylandMagicGiftView>();
            // Stops before 0, so gift holders 6 down to 1 are read, giving at most six gifts in
            // descending order.
            for (int i = GIFTS_COUNT; i > 0; i--)
            {
                Node holder = _view.FindById<Node>(string.Format("giftBoxHolder_{0}", i));
                if (holder.Children.Count == 0)
                    continue;

                giftBoxes.Add((CandylandMagicGiftView) holder.Children[0]);
            }

            return giftBoxes;
        }
    }
}
