/*
 * Builds map 0 of the feature and serves it through IXmasMagicMap. The constructor creates 20 item
 * views and 20 gift views through the items creator. It wraps them in a selector for index lookup
 * and a getter built over this map. It also creates four gnome video views through the factory and
 * attaches each to its holder node through ContextMarshaller. The interface members then expose
 * tile nodes, gnome animation state nodes and the three machines. They forward machine and
 * reward-text calls to the base view's generated transitions.
 */
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Pulse;
using Pulse.Scene;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.XmasMagic.UI.Maps
{
    public class XmasMagicMap0View : ChristmasMagicmap_0ViewBase, IXmasMagicMap
    {
        #region privated variables
        /// <summary>
        /// Only item creation receives the map index; gifts are created from a count alone.
        /// </summary>
        const int MAP_INDEX = 0;
        readonly int ITEMS_COUNT = 20;
        readonly int GIFTS_COUNT = 20;

        readonly IXmasMagicItemsCreator _xmasMagicItemsCreator;
        readonly Solrivex.Common.View.IViewFactory _viewFactory;

        /// <summary>
        /// Filled once in the constructor and handed by reference to the selector.
        /// </summary>
        readonly List<XmasMagicItemView> _items;
        readonly List<XmasMagicGiftView> _gifts;

        readonly IXmasMagicItemsSelector _xmasMagicItemsSelector;
        readonly IXmasMagicItemsGetter _xmasMagicItemsGetter;
        readonly ChristmasMagicVideoGreenGmomeViewBase _greenGnomeView;
        readonly ChristmasMagicVideoPurpureGmomeViewBase _purpureGnomeView;
        readonly ChristmasMagicVideoRedGmomeViewBase _redGnomeView;
        readonly ChristmasMagicVideoPurpureGmomeTopViewBase _purpureGnomeTopView;
        #endregion

        #region interface properties
        /// <summary>
        /// Reads element 0 of each list, so an empty list returned by the creator makes these
        /// properties throw when read.
        /// </summary>
        public Size ItemHolderSize => _items[0].ItemHolder.BoundingRect.Size;
        public Size GiftHolderSize => _gifts[0].ItemHolder.BoundingRect.Size;

        public TileNode GiftTopTileNode => TileGift_top;
        public TileNode GiftBottomTileNode => TileGift_bot;
        public TileNode ItemTopTileNode => TileItem_top;
        public TileNode ItemBottomTileNode => TileItem_bot;

        /// <summary>
        /// Both bag nodes come from the green gnome view, not a separate bag view.
        /// </summary>
        public Node GnomeBagColorStates => _greenGnomeView.BagColorStates;
        public Node RedGnomeAnimStates => _redGnomeView.GnomeAnimStates;
        public Node PurpureGnomeAnimStates => _purpureGnomeView.GnomeAnimStates;
        public Node PurpureGnomeTopAnimStates => _purpureGnomeTopView.GnomeAnimStates;
        public Node GreenGnomeAnimStates => _greenGnomeView.GreenGnomeAnimStates;
        public Node GnomeBagAnimStates => _greenGnomeView.BagAnimStates;

        public Node Machine1 => Machine_1;
        public Node Machine2 => Machine_2;
        public Node Machine3 => Machine_3;

        public Node RedGnomeHolder => RedGmoneHolder;

        #endregion


        #region construction
        public XmasMagicMap0View(Node root, IXmasMagicItemsCreator xmasMagicItemsCreator, Solrivex.Common.View.IViewFactory viewFactory) : base(root)
        {
            _xmasMagicItemsCreator = xmasMagicItemsCreator;
            _viewFactory = viewFactory;

            //create items and gifts
            _items = CreateItems();
            // Both lists must be assigned before the selector is constructed, because it receives
            // them directly.
            _gifts = CreateGifts();

            //create selector
            _xmasMagicItemsSelector = new XmasMagicItemsSelector(_items, _gifts);

            //create getter
            _xmasMagicItemsGetter = new XmasMagicItemsGetter(this);

            // Each gnome field is assigned at once, while its AddChild is passed to
            // ContextMarshaller.Marshal as an action, so the properties reading these fields do
            // not depend on the attachment having run.
            _greenGnomeView = _viewFactory.CreateView<ChristmasMagicVideoGreenGmomeViewBase>();
            ContextMarshaller.Marshal(Game, () => GreenGnomeHolder.AddChild(_greenGnomeView));

            _purpureGnomeView = _viewFactory.CreateView<ChristmasMagicVideoPurpureGmomeViewBase>();
            ContextMarshaller.Marshal(Game, () => PurpureGnomeHolder.AddChild(_purpureGnomeView));
            
            _purpureGnomeTopView = _viewFactory.CreateView<ChristmasMagicVideoPurpureGmomeTopViewBase>();
            ContextMarshaller.Marshal(Game, () => PurpureGnomeHolderTop.AddChild(_purpureGnomeTopView));

            _redGnomeView = _viewFactory.CreateView<ChristmasMagicVideoRedGmomeViewBase>();
            ContextMarshaller.Marshal(Game, ()=> RedGmoneHolder.AddChild(_redGnomeView));


        }
        #endregion

        #region private methods
        /// <summary>
        /// With MAP_INDEX 0 and ITEMS_COUNT 20 this asks the creator for 20 items for map 0.
        /// </summary>
        List<XmasMagicItemView> CreateItems() => _xmasMagicItemsCreator.CreateItems(MAP_INDEX, ITEMS_COUNT);
        List<XmasMagicGiftView> CreateGifts() => _xmasMagicItemsCreator.CreateGifts(GIFTS_COUNT);
        #endregion

        #region interface methods
        /// <summary>
        /// The index is passed to the selector unchanged, so its valid range is whatever the
        /// selector accepts for these 20-element lists.
        /// </summary>
        public XmasMagicItemView GetItemByIndex(int index) => _xmasMagicItemsSelector.GetItemByIndex(index);
        public XmasMagicGiftView GetGiftByIndex(int index) => _xmasMagicItemsSelector.GetGiftByIndex(index);
        public List<XmasMagicItemView> GetHoldersItems() => _xmasMagicItemsGetter.GetHoldersItems();
        public List<XmasMagicGiftView> GetHoldersGifts() => _xmasMagicItemsGetter.GetHoldersGifts();

        /// <summary>
        /// Machine 1 pairs with the general start and end calls, machine 2 with items and machine 3
        /// with gifts.
        /// </summary>
        public void StartMachineAnimation()=> machine_1_machine_anim_start();
        public void EndMachineAnimation() => machine_1_machine_anim_end();

        public void StartItemMachineAnimation() => machine_2_machine_anim_start();
        public void EndItemMachineAnimation() => machine_2_machine_anim_end();

        public void StartGiftMachineAnimation() => machine_3_machine_anim_start();
        public void EndGiftMachineAnimation() => machine_3_machine_anim_end();

        /// <summary>
        /// The reward "animation" calls switch the base view's text states between show and hide.
        /// </summary>
        public void ShowRewardGiftMachineAnimation() => textStates_text_show();
        public void HideRewardGiftMachineAnimation() => textStates_text_hide();
        #endregion

    }
}
