/*
 * Fills the mega wheel coin popup from a daily bonus wheel result, covering every wheel in the map
 * rather than only the last. SetMegaWheelResult sums coin entries per wheel key and overall, then
 * writes the totals and one WheelBonusText_{key} label per wheel. It then builds a
 * win_{wheels}_{wheelsWon}_{firstWonKey} state name for PopupWinStates, with GetfirstWheelWonIndex
 * supplying the last part. The sharing members expose the share checkbox and the collect button
 * through ISharingSupport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.MegaBonus;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.Features.MegaBonusV2.Popups.CoinPopups
{
    public class BonusMegaWinPopupView : MegaWinPopupViewBase, ISharingSupport
    {
        public BonusMegaWinPopupView(Node root) : base(root)
        {
        }

        public void SetMegaWheelResult(DailyBonusWheelResult result)
        {
            var megaBonusTotal = 0.0;
            var friendsBonusTotal = 0.0;
            var vipBonusTotal = 0.0;
            var returnBonusTotal = 0.0;
            // Maps each wheel key to the summed WheelWin of its coin entries; every key gets an
            // entry, even when its sum is 0.
            var wheelBonus = new Dictionary<int, double>();

            foreach (var resultWinKey in result.WinInfoMap.Keys)
            {
                wheelBonus.Add(resultWinKey, 0);

                for (int i = 0; i < result.WinInfoMap[resultWinKey].Count; i++)
                {
                    var winInfo = result.WinInfoMap[resultWinKey][i];
                    // An entry counts when it is untyped or typed as the mega bonus sector; other
                    // typed entries add nothing. Null amounts add 0.
                    if (winInfo.WinType == null || winInfo.WinType == MegaBonusConstants.SectorTypes.MegaBonus.GetDescription())
                    {
                        wheelBonus[resultWinKey] += winInfo.WheelWin ?? 0;
                        megaBonusTotal += winInfo.Total ?? 0;
                        friendsBonusTotal += winInfo.FriendsBonus ?? 0;
                        vipBonusTotal += winInfo.VipBonus ?? 0;
                        returnBonusTotal += winInfo.ReturnBonus ?? 0;
                    }
                }
            }

            WinText.Text = NumberFormatter.Format(megaBonusTotal);
            TierBonusText.Text = NumberFormatter.FormatCoinsShort2(vipBonusTotal);
            ReturnBonusText.Text = NumberFormatter.FormatCoinsShort2(returnBonusTotal);
            FriendsBonusText.Text = NumberFormatter.FormatCoinsShort2(friendsBonusTotal);

            foreach (var bonusWheel in wheelBonus.Keys)
            {
                // Wheels without a matching label node in the layout are skipped.
                var bonusNode = FindById<BitmapTextNode>($"WheelBonusText_{bonusWheel}");;
                if (bonusNode != null)
                {
                    bonusNode.Text = NumberFormatter.FormatCoinsShort2(wheelBonus[bonusWheel]);
                }
            }

            var firstMegaBonus = GetfirstWheelWonIndex(wheelBonus);
            // Example: keys 1, 2 and 3 with sums 0, 500 and 200 give count 3, wheelIndex 2 and
            // first won key 2, so the state is win_3_2_2. With no wins the state would be
            // win_3_0_-1.
            var wheelIndex = wheelBonus.Where(p => p.Value > 0).Count();
            var count = wheelBonus.Count();
            var winState =string.Format("win_{0}_{1}_{2}", count, wheelIndex, firstMegaBonus );
            PopupWinStates.SendEventIfNeeded(winState);
        }
        private int GetfirstWheelWonIndex(Dictionary<int, double> wheelBonus)
        {
            // Keys are sorted ascending, so the smallest won key is returned whatever order the
            // dictionary enumerates. Returns -1 when no wheel has a positive sum.
            var keys = wheelBonus.Keys.ToList();
            keys.Sort();
            foreach (var key in keys)
            {
                if (wheelBonus[key] > 0)
                {
                    return key;
                }
            }
            return -1;
        }

        public void ShowSharingCheckbox(bool defaultCheckState)
        {
            // Reset to up, then set the default, marshalled to the Game context.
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
            get
            {
                return _shareCheckbox.Down;
            }
        }

        /// <summary>
        /// Forwards ISharingSupport subscribers to the base CollectBtnClicked.
        /// </summary>
        event Action ISharingSupport.CollectBtnClicked
        {
            add { CollectBtnClicked += value; }
            remove { CollectBtnClicked -= value; }
        }
    }
}
