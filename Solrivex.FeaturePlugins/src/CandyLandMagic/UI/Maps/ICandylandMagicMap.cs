/*
 * Declares the candyland magic map view: holder sizes, tile nodes for item and gift holders, text
 * and state nodes for machines, bags, sled and gnomes, and calls that end or show machine
 * animations. It repeats the lookups of ICandylandMagicItemsSelector and
 * ICandylandMagicItemsGetter without inheriting those interfaces, so a map can be passed where
 * they are expected only if its class implements them as well.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Maps
{
    public interface ICandylandMagicMap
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

        Node SledStates { get; }

        Node GnomeBagColorStates { get; }

        Node RedGnomeAnimStates { get; }

        Node GreenGnomeAnimStates { get; }

        Node GnomeBagAnimStates { get; }

        Node GreenGnomeStates { get; }

        Node Machine1 { get; }
        Node Machine2 { get; }
        Node Machine3 { get; }

        Node GreenGnomeHolder { get; }
        Node RedGnomeHolder { get; }

        Node MachineChallengeHolder { get; }

        CandylandMagicItemView GetItemByIndex(int index);

        CandylandMagicGiftView GetGiftByIndex(int index);

        List<CandylandMagicItemView> GetHoldersItems();

        List<CandylandMagicGiftView> GetHoldersGifts();

        void EndMachineAnimation();
        void EndItemMachineAnimation();
        void EndGiftMachineAnimation();

        void ShowRewardGiftMachineAnimation();
        void HideRewardGiftMachineAnimation();
    }
}
