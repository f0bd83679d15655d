using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.BaseViews;
using Solrivex.Network.Api.ScratchCards.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.UI.Rounds
{
    /// <summary>
    /// The map of one round (scene map_1 for the common rounds, map_2 for the last): the three
    /// cards to buy with cocktails and the fourth, locked until the round's progress is full.
    /// map_1 holds every node of map_2, and more under item_3, so this view binds both.
    /// </summary>
    public class ScratchCardsRoundView : ScratchCardmap_2ViewBase
    {
        /// <summary>
        /// The opened card of each item, by card index; null while the item shows no card.
        /// </summary>
        public ScratchCardsCardView[] Cards { get; } = new ScratchCardsCardView[ScratchCardsConstants.CardsCount];

        public ScratchCardsPopupView MainView { get; set; }

        public ScratchCardsRoundView(Node root) : base(root)
        {
        }

        /// <summary>
        /// The item of a card: item_0 to item_3.
        /// </summary>
        public Node Item(int cardIndex) => FindById($"item_{cardIndex}");

        /// <summary>
        /// The last round's fourth item has no card to hold.
        /// </summary>
        public bool HasCardHolder(int cardIndex) => Item(cardIndex)?.FindById("cardHolder") != null;

        /// <summary>
        /// Lays an opened card into its item, in place of the one opened there before.
        /// </summary>
        public void SetCard(int cardIndex, ScratchCardsCardView card)
        {
            var previous = Cards[cardIndex];
            Cards[cardIndex] = card;
            ContextMarshaller.Marshal(Game, () =>
            {
                if (previous != null)
                    previous.Parent?.RemoveChild(previous, ComponentRemoveMode.Dispose);
                Item(cardIndex)?.FindById("cardHolder")?.AddChild(card);
            });
        }

        /// <summary>
        /// Shows each card's price, best prize and pay table, and the round's progress to the
        /// fourth card.
        /// </summary>
        public void ShowState(ScratchCardsRoundStateDTO round, List<ScratchCardsPayTableItem> payTableMap)
        {
            var cards = round?.Cards ?? new List<ScratchCardsCardStateDTO>();
            for (var i = 0; i < cards.Count && i < ScratchCardsConstants.CardsCount; i++)
            {
                var item = Item(i);
                if (item == null)
                    continue;
                var price = item.FindById<BitmapTextNode>("playAmount");
                if (price != null)
                    price.Text = NumberFormatter.FormatCoinsShortRoundDown(cards[i].Price ?? 0);
                var winUp = item.FindById<BitmapTextNode>("winUpText");
                if (winUp != null)
                    winUp.Text = NumberFormatter.FormatCoinsShort2RoundDown(cards[i].Bonus ?? 0);
                ShowPayTable(item, i, cards[i].Paytable, payTableMap);
            }

            Item_progress.Numeric.SetValues(0, (float)(round?.RoundProgress ?? 0), (float)(round?.RoundGoal ?? 0));
        }

        /// <summary>
        /// Bonuses[n] pays n + 1 symbols of a type; the map tells which text of the item shows it.
        /// </summary>
        private static void ShowPayTable(Node item, int cardIndex, ScratchCardsCardPaytableDTO payTable, List<ScratchCardsPayTableItem> payTableMap)
        {
            foreach (var symbol in payTable?.Symbols ?? new List<ScratchCardsSymbolPaytableDTO>())
            {
                var bonuses = symbol.Bonuses ?? new List<double?>();
                for (var n = 0; n < bonuses.Count; n++)
                {
                    var bonus = bonuses[n].GetValueOrDefault();
                    var entry = payTableMap.FirstOrDefault(p => (p.CardIndex == null || p.CardIndex == cardIndex)
                                                                && p.SymbolType == symbol.SymbolType && p.SymbolsCount == n + 1);
                    var text = entry == null ? null : item.FindById<BitmapTextNode>($"paytableText_{entry.ItemIndex}");
                    if (bonus != 0 && text != null)
                        text.Text = NumberFormatter.FormatCoinsShort2RoundDown(bonus);
                }
            }
        }
    }
}
