/*
 * Fills the contest-booster win popup from a daily bonus wheel result, reading only the entries of
 * the wheel that the result map enumerates last. SetMegaWheelResult adds up the untyped coin
 * entries into the headline total and four bonus lines. It then shows the booster count from the
 * contest-booster entry and picks the popup's win state. The sharing members let a controller show
 * or hide a share checkbox, read its state, and listen for the collect button through the
 * ISharingSupport event.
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
    public class BonusCBPopupView : BonusCBPopupViewBase, ISharingSupport
    {
        public BonusCBPopupView(Node root) : base(root)
        {
        }

        public void SetMegaWheelResult(DailyBonusWheelResult result)
        {
            //Assuming CB is always in the last wheel
            var lastKey = result.WinInfoMap.Keys.Last();
            // Takes the first entry whose type equals the contest-booster sector description; its
            // WheelTypeWin is the booster count shown below.
            var endCurrency = result.WinInfoMap[lastKey].FirstOrDefault(m => m.WinType != null && m.WinType == MegaBonusConstants.SectorTypes.ContestBoosters.GetDescription());

            var megaBonusTotal = 0.0;
            var wheelTotal = 0.0;
            var friendsBonusTotal = 0.0;
            var vipBonusTotal = 0.0;
            var returnBonusTotal = 0.0;

            foreach (var winInfo in result.WinInfoMap[lastKey])
            {
                // Only entries with no win type are coins; typed entries such as boosters are left
                // out of every total. Missing amounts add 0, so two untyped entries with Total
                // 1000 and null give a total of 1000.
                if (winInfo.WinType == null)
                {
                    megaBonusTotal += winInfo.Total ?? 0;
                    wheelTotal += winInfo.WheelWin ?? 0;
                    friendsBonusTotal += winInfo.FriendsBonus ?? 0;
                    vipBonusTotal += winInfo.VipBonus ?? 0;
                    returnBonusTotal += winInfo.ReturnBonus ?? 0;
                }
            }

            // The headline total uses the full number format, while the four breakdown lines use
            // the short coin format.
            WinText.Text = NumberFormatter.Format(megaBonusTotal);

            WheelBonusText_1.Text = NumberFormatter.FormatCoinsShort2(wheelTotal);
            FriendsBonusText.Text = NumberFormatter.FormatCoinsShort2(friendsBonusTotal);
            TierBonusText.Text = NumberFormatter.FormatCoinsShort2(vipBonusTotal);
            ReturnBonusText.Text = NumberFormatter.FormatCoinsShort2(returnBonusTotal);

            _boosterCountText.Text = endCurrency.WheelTypeWin.ToString();
            // A count above 1 picks the plural layout; 1 or less picks the single-booster layout.
            if (endCurrency.WheelTypeWin > 1)
            {
                BoosterCountStates_many_boosters();
            }
            else
            {
                BoosterCountStates_one_booster();
            }
            TrySetupPopupWinStates(result);
        }

        private void TrySetupPopupWinStates(DailyBonusWheelResult result)
        {
            var lastKey = result.WinInfoMap.Keys.Last();
            // Picks win_coins when the last wheel holds more than one entry and at least one of
            // them has any win type; otherwise the plain win state is used.
            if (result.WinInfoMap[lastKey].Any(b => b.WinType != null 
                                                      || b.WinType == MegaBonusConstants.SectorTypes.ContestBoosters.GetDescription()
                                                      || b.WinType == MegaBonusConstants.SectorTypes.AddFreeSpins.GetDescription()
                                                      || b.WinType == MegaBonusConstants.SectorTypes.XpBooster.GetDescription())
                && result.WinInfoMap[lastKey].Count > 1
            ) {
                PopupWinStates_win_coins();
            }
            else
            {
                PopupWinStates_win();
            }
        }

        public void ShowSharingCheckbox(bool defaultCheckState)
        {
            // Inside a call marshalled to the Game context, the checkbox is first reset to its up
            // state and then given the default.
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
        /// Explicit implementation that forwards subscribers to the base view's CollectBtnClicked
        /// event.
        /// </summary>
        event Action ISharingSupport.CollectBtnClicked
        {
            add { CollectBtnClicked += value; }
            remove { CollectBtnClicked -= value; }
        } 
    }
}
