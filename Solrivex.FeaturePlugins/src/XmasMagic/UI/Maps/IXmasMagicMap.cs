/*
 * Scene contract for one XmasMagic map, holding layout data for the item and gift holders and
 * animation state nodes for gnomes, bags, sled and machines. It repeats the methods of
 * IXmasMagicItemsSelector and IXmasMagicItemsGetter without inheriting those interfaces. A map
 * object therefore cannot be passed where one of them is expected unless its class implements it
 * too.
 */
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.XmasMagic.UI.Maps
{
    using Pulse;
    using Pulse.Scene;

    public interface IXmasMagicMap
    {
        Node Modes { get; }

        Size ItemHolderSize { get; }

        Size GiftHolderSize { get; }

        TileNode GiftTopTileNode { get; }

        TileNode GiftBottomTileNode { get; }

        TileNode ItemTopTileNode { get; }

        TileNode ItemBottomTileNode { get; }        

        BitmapTextNode MachineWinText { get; }

        Node BagsStates { get; }

        Node SledStates {  get; }

        Node GnomeBagColorStates { get; }

        Node RedGnomeAnimStates { get; }

        Node PurpureGnomeAnimStates { get; }

        Node PurpureGnomeTopAnimStates { get; }

        Node GreenGnomeAnimStates { get; }

        Node GnomeBagAnimStates { get; }

        Node GreenGnomeStates { get; }

        Node Machine1 { get; }

        Node Machine2 { get; }

        Node Machine3 { get; }

        Node GreenGnomeHolder { get; }

        Node RedGnomeHolder { get; }

        Node PurpureGnomeHolder { get; }

        Node MachineChallengeHolder { get; }

        XmasMagicItemView GetItemByIndex(int index);

        XmasMagicGiftView GetGiftByIndex(int index);

        List<XmasMagicItemView> GetHoldersItems();

        List<XmasMagicGiftView> GetHoldersGifts();

        /// <summary>
        /// Animations are driven through paired calls. Start and end cover the machine, the item
        /// machine and the gift machine, and show and hide cover the reward gift machine.
        /// </summary>
        void StartMachineAnimation();

        void EndMachineAnimation();

        void StartItemMachineAnimation();

        void EndItemMachineAnimation();

        void StartGiftMachineAnimation();

        void EndGiftMachineAnimation();

        void ShowRewardGiftMachineAnimation();

        void HideRewardGiftMachineAnimation();
    }
}
