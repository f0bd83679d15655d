/*
 * Fills the free game's reel item states and result texts through IHourlyBonusGameView, so the
 * static helpers work on any view that exposes it. Setup puts the selected item in slot 0,
 * distinct viewed items in later slots and the maximum item in slot 3. SetupItem writes one item
 * across reels 0 to 3 plus the multiplier reel 4, and ItemsEqual decides which viewed items are
 * duplicates.
 */
using System;
using Solrivex.BaseViews.Bonus;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse;
using Pulse.Scene;
using System.Collections.Generic;

namespace Solrivex.Features.HourlyBonus.UI
{
    public class HourlyBonusFreeGameView: BonusGReelsBonusViewBase, IHourlyBonusGameView
    {
        BitmapTextNode IHourlyBonusGameView.GReelsBonusText => base.GReelsBonusText;
        BitmapTextNode IHourlyBonusGameView.TierBonusText => base.TierBonusText;
        BitmapTextNode IHourlyBonusGameView.TotalwinText => base.TotalwinText;
        Node IHourlyBonusGameView.ReelsStates => base.ReelsStates;

        void IHourlyBonusGameView.TotalWin_win_up_Sync(bool marshal) => base.TotalWin_win_up_Sync(marshal);

        public HourlyBonusFreeGameView(Node root) : base(root)
        {
        }

        public static void Setup(IHourlyBonusGameView hourlyBonusGameView, double maxViewedBalanceBonus, HourlyGameItemDTO selectedItem, List<HourlyGameItemDTO> viewedItems, HourlyGameItemDTO maxViewedItem)
        {
            ContextMarshaller.Marshal(hourlyBonusGameView.ReelsStates.Game, () =>
            {
                hourlyBonusGameView.TotalwinText.Text = NumberFormatter.Format(maxViewedBalanceBonus);
                hourlyBonusGameView.TotalWin_win_up_Sync();

                SetupItem(hourlyBonusGameView.ReelsStates, selectedItem, 0);

                int index = 1;
                // Fills slots 1 to 6 with viewed items unlike the selected one, reading at most
                // seven entries. Example: items A, B, A, C, D, E, F with A selected put B, C, D,
                // E, F in slots 1 to 5 and leave slot 6 untouched. Slot 3 is then overwritten by
                // the maximum item.
                for (int i = 0; i < 7 && index < 7; i++)
                {
                    if (ItemsEqual(selectedItem, viewedItems[i]))
                    {
                        continue;
                    }

                    SetupItem(hourlyBonusGameView.ReelsStates, viewedItems[i], index);
                    index++;
                }

                SetupItem(hourlyBonusGameView.ReelsStates, maxViewedItem, 3);
            });
        }

        public static void SetupResult(IHourlyBonusGameView hourlyBonusGameView, double balanceBonus, double tierMultiplier, HourlyGameItemDTO selectedItem)
        {
            // Splits the bonus into the reels' share and the tier's extra. Example: 3000 with tier
            // multiplier 3 shows 1000 for the reels and 2000 for the tier.
            double bonusWin = balanceBonus / tierMultiplier;
            double tireBonusWin = balanceBonus - bonusWin;

            hourlyBonusGameView.GReelsBonusText.Text = NumberFormatter.FormatLongCoins1K(bonusWin);
            hourlyBonusGameView.TierBonusText.Text = NumberFormatter.FormatLongCoins1K(tireBonusWin);

            SetupItem(hourlyBonusGameView.ReelsStates, selectedItem, 0);
        }

        static void SetupItem(Node reelsStates, HourlyGameItemDTO selectedItem, int index)
        {
            // Rewards must hold at least four entries, one per reward reel. Every WinText match in
            // the item state gets the same text.
            for (int i = 0; i < 4; i++)
            {
                Node itemState = reelsStates.FindById("Reel_" + i).FindById("ItemStates_" + index);
                double value = selectedItem.Rewards[i] ?? 0;
                string valueText = NumberFormatter.FormatLongCoins1K(value);
                itemState.FindAllById<TextRendererNode>("WinText").DoForEach(t => t.Text = valueText);
            }

            reelsStates.FindById("Reel_4").FindById("ItemStates_" + index).FindById<TextRendererNode>("WinText").Text = NumberFormatter.Format(selectedItem.Multiplier ?? 0);
        }

        static bool ItemsEqual(HourlyGameItemDTO item1, HourlyGameItemDTO item2)
        {
            // Iterates item1's rewards, so item2 needs at least as many. Rewards match within
            // 1e-6, multipliers must be exactly equal, and missing values count as 0.
            for (int i = 0; i < item1.Rewards.Count; i++)
            {
                if(Math.Abs((item1.Rewards[i] ?? 0) - (item2.Rewards[i] ?? 0)) > 1e-6)
                {
                    return false;
                }
            }

            if ((item1.Multiplier ?? 0) != (item2.Multiplier ?? 0))
            {
                return false;
            }

            return true;
        }
    }
}
