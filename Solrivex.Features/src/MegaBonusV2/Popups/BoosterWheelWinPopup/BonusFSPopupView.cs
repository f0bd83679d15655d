/*
 * Fills the free-spins win popup from a daily bonus wheel result, reading only the wheel that the
 * result map enumerates last. SetMegaWheelResult adds up untyped coin entries into the total and
 * bonus lines and shows the free-spins count from the add-free-spins entry. It then selects the
 * popup win state and finally switches the wheel label by that entry's round parameter. Both later
 * steps read the same free-spins entry that is found at the start. The sharing members expose the
 * share checkbox and the collect button to a controller through ISharingSupport.
 */
using System;
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.MegaBonus;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.Features.MegaBonusV2.Popups.BoosterWheelWinPopup
{
    public class BonusFSPopupView : BonusFSPopupViewBase, ISharingSupport
    {
        public BonusFSPopupView(Node root) : base(root)
        {
        }

        public void SetMegaWheelResult(DailyBonusWheelResult result)
        {
            //Assuming free spins are always in the last wheel
            var lastKey = result.WinInfoMap.Keys.Last();
            // First entry typed as the add-free-spins sector; its WheelTypeWin is the number
            // shown, and its Params carry the round used for the label.
            var endCurrency = result.WinInfoMap[lastKey].FirstOrDefault(m => m.WinType != null && m.WinType == MegaBonusConstants.SectorTypes.AddFreeSpins.GetDescription());

            var megaBonusTotal = 0.0;
            var wheelTotal = 0.0;
            var friendsBonusTotal = 0.0;
            var vipBonusTotal = 0.0;
            var returnBonusTotal = 0.0;

            foreach (var winInfo in result.WinInfoMap[lastKey])
            {
                // Typed entries, including the free-spins one, are excluded from the coin totals;
                // null amounts add 0.
                if (winInfo.WinType == null)
                {
                    megaBonusTotal += winInfo.Total ?? 0;
                    wheelTotal += winInfo.WheelWin ?? 0;
                    friendsBonusTotal += winInfo.FriendsBonus ?? 0;
                    vipBonusTotal += winInfo.VipBonus ?? 0;
                    returnBonusTotal += winInfo.ReturnBonus ?? 0;
                }
            }

            WinText.Text = NumberFormatter.Format(megaBonusTotal);

            WheelBonusText_1.Text = NumberFormatter.FormatCoinsShort2(wheelTotal);
            FriendsBonusText.Text = NumberFormatter.FormatCoinsShort2(friendsBonusTotal);
            TierBonusText.Text = NumberFormatter.FormatCoinsShort2(vipBonusTotal);
            ReturnBonusText.Text = NumberFormatter.FormatCoinsShort2(returnBonusTotal);

            _boosterCountText.Text = endCurrency.WheelTypeWin.ToString();
            // More than 1 picks the plural layout, otherwise the single one.
            if (endCurrency.WheelTypeWin > 1)
            {
                BoosterCountStates_many_boosters();
            }
            else
            {
                BoosterCountStates_one_booster();
            }
            TrySetupPopupWinStates(result);
            // Runs last, so the round-specific label states are applied after the count and win
            // states.
            SwitchAddFreeSpinsLabel(endCurrency);
        }

        private void SwitchAddFreeSpinsLabel(DailyBonusWheelWinInfo boostersWinInfo)
        {
            // Without Params or a round key, the label keeps whatever state it had. Rounds 1, 2
            // and 3 map to the bonus, mega and epic states, each applied to both label groups. Any
            // other number changes nothing, and a non-numeric value makes int.Parse throw.
            if (boostersWinInfo.Params != null && boostersWinInfo.Params.ContainsKey("round"))
            {
                switch (int.Parse(boostersWinInfo.Params["round"]))
                {
                    case 1:
                        FSWheelStates_bonus();
                        FSWheelStates_1_bonus();
                        break;
                    case 2:
                        FSWheelStates_mega();
                        FSWheelStates_1_mega();
                        break;
                    case 3:
                        FSWheelStates_epic();
                        FSWheelStates_1_epic();
                        break;
                    default:
                        break;
                }
            }
        }
        private void TrySetupPopupWinStates(DailyBonusWheelResult result)
        {
            var lastKey = result.WinInfoMap.Keys.Last();
            var boostersWinInfo = result.WinInfoMap[lastKey].FirstOrDefault(m => m.WinType != null && m.WinType == MegaBonusConstants.SectorTypes.AddFreeSpins.GetDescription());
            // A free-spins entry alongside at least one other entry also writes the count to
            // BoosterCountText and shows win_coins, for example one free-spins entry plus one coin
            // entry. A lone free-spins entry, or none at all, gives the plain win state.
            if (boostersWinInfo != null && result.WinInfoMap[lastKey].Count > 1) {
                BoosterCountText.Text = boostersWinInfo.WheelTypeWin.ToString();
                PopupWinStates_win_coins();
            }
            else
            {
 
                PopupWinStates_win();
            }
        }

        public void ShowSharingCheckbox(bool defaultCheckState)
        {
            // Reset to up, then apply the default, on the Game context.
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _shareCheckbox.SendEventIfNeeded("up");
                _shareCheckbox.Down = defaultCheckState;
            });
        }

        public void HideSharingCheckbox()
        {
            shareCheckbox_hide();
        }

        public bool SharingChecked
        {
            get { return _shareCheckbox.Down; }
        }

        /// <summary>
        /// Routes ISharingSupport subscribers to the base view's CollectBtnClicked.
        /// </summary>
        event Action ISharingSupport.CollectBtnClicked
        {
            add { CollectBtnClicked += value; }
            remove { CollectBtnClicked -= value; }
        } 
    }
}
