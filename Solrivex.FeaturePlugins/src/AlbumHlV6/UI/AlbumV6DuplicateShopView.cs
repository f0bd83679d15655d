/*
 * Exposes the nodes of the shop's six prize items as lists in item order, so the controller can
 * address item i in each of them by the same index. Each list property builds a new list of the
 * current nodes on every read. PrizeTexts maps the text-state names the controller sends to the
 * text node each state shows, and the subscriber and unsubscriber lists attach or detach a handler
 * on each item's buy click event.
 */
using System;
using System.Collections.Generic;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    /// <summary>
    /// The duplicate shop: six prize items, each with its text, icon and buy button.
    /// </summary>
    public class AlbumV6DuplicateShopView : AlbumHlShopViewBase
    {
        public AlbumV6DuplicateShopView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Every list below holds exactly this many entries, and the controller loops up to this
        /// count over them.
        /// </summary>
        public const int ItemsCount = 6;

        /// <summary>
        /// Built anew on every read, so callers that index it repeatedly take it into a local
        /// first.
        /// </summary>
        public List<ButtonNode> BuyButtons => new List<ButtonNode> { Item_0buyBtn, Item_1buyBtn, Item_2buyBtn, Item_3buyBtn, Item_4buyBtn, Item_5buyBtn };

        public List<BitmapTextNode> CostTexts => new List<BitmapTextNode>
        {
            Item_0buyBtntextBtnStatesbuyBtnText, Item_1buyBtntextBtnStatesbuyBtnText, Item_2buyBtntextBtnStatesbuyBtnText,
            Item_3buyBtntextBtnStatesbuyBtnText, Item_4buyBtntextBtnStatesbuyBtnText, Item_5buyBtntextBtnStatesbuyBtnText
        };

        /// <summary>
        /// Receives "hide_text" or the name of a prize text state.
        /// </summary>
        public List<Node> TextStates => new List<Node> { Item_0textStates, Item_1textStates, Item_2textStates, Item_3textStates, Item_4textStates, Item_5textStates };

        /// <summary>
        /// Receives "hide_icon" or an icon state such as "pack_1", "joker" or "gold".
        /// </summary>
        public List<Node> IconStates => new List<Node>
        {
            Item_0iconAnimStatesiconsStates, Item_1iconAnimStatesiconsStates, Item_2iconAnimStatesiconsStates,
            Item_3iconAnimStatesiconsStates, Item_4iconAnimStatesiconsStates, Item_5iconAnimStatesiconsStates
        };

        /// <summary>
        /// Receives the state that shows the cost text on the buy button.
        /// </summary>
        public List<Node> BuyTextStates => new List<Node>
        {
            Item_0buyBtntextBtnStates, Item_1buyBtntextBtnStates, Item_2buyBtntextBtnStates,
            Item_3buyBtntextBtnStates, Item_4buyBtntextBtnStates, Item_5buyBtntextBtnStates
        };

        /// <summary>
        /// The item's prize text nodes, keyed by the text state that shows each.
        /// </summary>
        public Dictionary<string, BitmapTextNode> PrizeTexts(int item)
        {
            // Any item outside 0 to 4, including negative values, falls through to item 5's nodes.
            switch (item)
            {
                case 0: return PrizeTexts(Item_0textStatescardOne, Item_0textStatescards, Item_0textStatescoins, Item_0textStatesjoker, Item_0textStatespackOne, Item_0textStatespacks);
                case 1: return PrizeTexts(Item_1textStatescardOne, Item_1textStatescards, Item_1textStatescoins, Item_1textStatesjoker, Item_1textStatespackOne, Item_1textStatespacks);
                case 2: return PrizeTexts(Item_2textStatescardOne, Item_2textStatescards, Item_2textStatescoins, Item_2textStatesjoker, Item_2textStatespackOne, Item_2textStatespacks);
                case 3: return PrizeTexts(Item_3textStatescardOne, Item_3textStatescards, Item_3textStatescoins, Item_3textStatesjoker, Item_3textStatespackOne, Item_3textStatespacks);
                case 4: return PrizeTexts(Item_4textStatescardOne, Item_4textStatescards, Item_4textStatescoins, Item_4textStatesjoker, Item_4textStatespackOne, Item_4textStatespacks);
                default: return PrizeTexts(Item_5textStatescardOne, Item_5textStatescards, Item_5textStatescoins, Item_5textStatesjoker, Item_5textStatespackOne, Item_5textStatespacks);
            }
        }

        private static Dictionary<string, BitmapTextNode> PrizeTexts(BitmapTextNode card, BitmapTextNode cards, BitmapTextNode coins,
            BitmapTextNode joker, BitmapTextNode pack, BitmapTextNode packs)
        {
            // The keys are the text-state names the controller sends, so "card" and "pack" select
            // the single-item nodes and "cards" and "packs" the plural ones.
            return new Dictionary<string, BitmapTextNode>
            {
                { "card", card }, { "cards", cards }, { "coins", coins }, { "joker", joker }, { "pack", pack }, { "packs", packs }
            };
        }

        /// <summary>
        /// Paired by index with BuyClickedUnsubscribers; each entry adds the given action to that
        /// item's click event.
        /// </summary>
        public List<Action<Action>> BuyClickedSubscribers => new List<Action<Action>>
        {
            a => item_0buyBtnClicked += a, a => item_1buyBtnClicked += a, a => item_2buyBtnClicked += a,
            a => item_3buyBtnClicked += a, a => item_4buyBtnClicked += a, a => item_5buyBtnClicked += a
        };

        /// <summary>
        /// Removal only detaches a handler when it is given the same delegate instance that was
        /// added.
        /// </summary>
        public List<Action<Action>> BuyClickedUnsubscribers => new List<Action<Action>>
        {
            a => item_0buyBtnClicked -= a, a => item_1buyBtnClicked -= a, a => item_2buyBtnClicked -= a,
            a => item_3buyBtnClicked -= a, a => item_4buyBtnClicked -= a, a => item_5buyBtnClicked -= a
        };
    }
}
