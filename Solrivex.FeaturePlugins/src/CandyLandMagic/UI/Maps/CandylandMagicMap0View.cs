/*
 * Builds one map of the feature. The constructor gets 22 item views for map index 0 and 22 gift
 * views from the items creator, hands both lists to a selector for index lookups, and wraps itself
 * in a getter that supplies the holder lists. It then creates green and red gnome video views and
 * attaches each one to its holder through ContextMarshaller on Game. The other members expose
 * scene nodes and fire state transitions on the machine and text nodes.
 */
using System.Collections.Generic;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Maps
{
    public class CandylandMagicMap0View : CandylandMagicmap_0ViewBase, ICandylandMagicMap
    {
        #region Constants

        private const int MAP_INDEX = 0;
        private const int ITEMS_COUNT = 22;
        /// <summary>
        /// The gift count is tied to ITEMS_COUNT, so changing the item count on this map also
        /// changes the gift count.
        /// </summary>
        private const int GIFTS_COUNT = ITEMS_COUNT;

        #endregion

        #region Private fields

        private readonly ICandylandMagicItemsCreator _CandylandMagicItemsCreator;
        private readonly IViewFactory _viewFactory;
        private readonly List<CandylandMagicItemView> _items;
        private readonly List<CandylandMagicGiftView> _gifts;
        private readonly ICandylandMagicItemsSelector _CandylandMagicItemsSelector;
        private readonly ICandylandMagicItemsGetter _CandylandMagicItemsGetter;
        private readonly CandylandMagicVideoGreenGmomeViewBase _greenGnomeView;
        private readonly CandylandMagicVideoRedGmomeViewBase _redGnomeView;

        #endregion

        #region Constructor

        public CandylandMagicMap0View(Node root, ICandylandMagicItemsCreator CandylandMagicItemsCreator,
            IViewFactory viewFactory) : base(root)
        {
            _CandylandMagicItemsCreator = CandylandMagicItemsCreator;
            _viewFactory = viewFactory;
            _items = CreateItems();
            _gifts = CreateGifts();
            // The selector is built only after both lists exist because it receives them. The
            // getter receives this while the constructor is still running, and both gnome fields
            // are still unassigned at that point.
            _CandylandMagicItemsSelector = new CandylandMagicItemsSelector(_items, _gifts);
            _CandylandMagicItemsGetter = new CandylandMagicItemsGetter(this);

            _greenGnomeView = _viewFactory.CreateView<CandylandMagicVideoGreenGmomeViewBase>();
            // The view is created directly, but the AddChild call is passed to ContextMarshaller
            // with Game, so attaching it to the holder runs in that marshalled context.
            ContextMarshaller.Marshal(Game, () => GreenGnomeHolder.AddChild(_greenGnomeView));

            _redGnomeView = _viewFactory.CreateView<CandylandMagicVideoRedGmomeViewBase>();
            ContextMarshaller.Marshal(Game, () => RedGmoneHolder.AddChild(_redGnomeView));
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Reports the bounds of the first item's holder. The List indexer throws
        /// ArgumentOutOfRangeException if the creator returned no items.
        /// </summary>
        public Size ItemHolderSize => _items[0].ItemHolder.BoundingRect.Size;

        public Size GiftHolderSize => _gifts[0].ItemHolder.BoundingRect.Size;

        public TileNode GiftTopTileNode => TileGift_top;

        public TileNode GiftBottomTileNode => TileGift_bot;

        public TileNode ItemTopTileNode => TileItem_top;

        public TileNode ItemBottomTileNode => TileItem_bot;

        /// <summary>
        /// The bag nodes and the green gnome state nodes come from the green gnome view; only
        /// RedGnomeAnimStates comes from the red one.
        /// </summary>
        public Node GnomeBagColorStates => _greenGnomeView.BagColorStates;

        public Node RedGnomeAnimStates => _redGnomeView.GnomeAnimStates;

        public Node GreenGnomeAnimStates => _greenGnomeView.GreenGnomeAnimStates;

        public Node GnomeBagAnimStates => _greenGnomeView.BagAnimStates;

        public Node Machine1 => Machine_1;

        public Node Machine2 => Machine_2;

        public Node Machine3 => Machine_3;

        public Node RedGnomeHolder => RedGmoneHolder;

        #endregion

        #region Private methods

        private List<CandylandMagicItemView> CreateItems()
        {
            return _CandylandMagicItemsCreator.CreateItems(MAP_INDEX, ITEMS_COUNT);
        }
        
        private List<CandylandMagicGiftView> CreateGifts()
        {
            // Unlike items, gifts are requested by count alone, without the map index.
            return _CandylandMagicItemsCreator.CreateGifts(GIFTS_COUNT);
        }

        #endregion

        #region Public methods

        public CandylandMagicItemView GetItemByIndex(int index)
        {
            return _CandylandMagicItemsSelector.GetItemByIndex(index);
        }

        public CandylandMagicGiftView GetGiftByIndex(int index)
        {
            return _CandylandMagicItemsSelector.GetGiftByIndex(index);
        }
        
        public List<CandylandMagicItemView> GetHoldersItems()
        {
            return _CandylandMagicItemsGetter.GetHoldersItems();
        }
        
        public List<CandylandMagicGiftView> GetHoldersGifts()
        {
            return _CandylandMagicItemsGetter.GetHoldersGifts();
        }

        /// <summary>
        /// Each End method calls one base transition: this one calls machine_1, the item variant
        /// calls machine_2 and the gift variant calls machine_3.
        /// </summary>
        public void EndMachineAnimation()
        {
            machine_1_machine_anim_end();
        }

        public void EndItemMachineAnimation()
        {
            machine_2_machine_anim_end();
        }

        public void EndGiftMachineAnimation()
        {
            machine_3_machine_anim_end();
        }

        public void ShowRewardGiftMachineAnimation()
        {        
            textStates_text_show();
        }

        public void HideRewardGiftMachineAnimation()
        {
            textStates_text_hide();
        }
        #endregion
    }
}
