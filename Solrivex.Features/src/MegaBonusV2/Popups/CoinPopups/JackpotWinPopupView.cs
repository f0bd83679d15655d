/*
 * Fills the jackpot win popup from a daily bonus wheel result across all wheels in the map.
 * SetMegaWheelResult keeps one coin sum per wheel key plus overall totals and writes them to the
 * total, bonus and per-wheel labels. It then sends PopupWinStates a state name built from the
 * wheel count, the number of wheels won and the smallest won key, which GetfirstWheelWonIndex
 * finds. The sharing members let a controller drive the share checkbox and hear the collect
 * button.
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
    public class JackpotWinPopupView : EpicJackpotPopupViewBase, ISharingSupport
    {
        public JackpotWinPopupView(Node root) : base(root)
        {
        }

        public void SetMegaWheelResult(DailyBonusWheelResult result)
        {
            var megaBonusTotal = 0.0;
            var friendsBonusTotal = 0.0;
            var vipBonusTotal = 0.0;
            var returnBonusTotal = 0.0;
            // One sum per wheel key; a key is added before its entries are read, so wheels that
            // won nothing still hold 0.
            var wheelBonus = new Dictionary<int, double>();

            foreach (var resultWinKey in result.WinInfoMap.Keys)
            {
                wheelBonus.Add(resultWinKey, 0);

                for (int i = 0; i < result.WinInfoMap[resultWinKey].Count; i++)
                {
                    var winInfo = result.WinInfoMap[resultWinKey][i];
                    // Untyped entries and mega-bonus-typed entries are coins; any other type is
                    // left out, and null amounts add 0.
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
                // A wheel key with no WheelBonusText_{key} node in this layout is skipped.
                var bonusNode = FindById<BitmapTextNode>($"WheelBonusText_{bonusWheel}");;
                if (bonusNode != null)
                {
                    bonusNode.Text = NumberFormatter.FormatCoinsShort2(wheelBonus[bonusWheel]);
                }
            }

            var firstMegaBonus = GetfirstWheelWonIndex(wheelBonus);
            // Example: keys 1 and 2 with sums 300 and 0 give count 2, wheelIndex 1 and first won
            // key 1, so the state is win_2_1_1.
            var wheelIndex = wheelBonus.Where(p => p.Value > 0).Count();
            var count = wheelBonus.Count();
            var winState =string.Format("win_{0}_{1}_{2}", count, wheelIndex, firstMegaBonus );
            PopupWinStates.SendEventIfNeeded(winState);
        }
        private int GetfirstWheelWonIndex(Dictionary<int, double> wheelBonus)
        {
            // Sorting makes the result the lowest won key regardless of dictionary order; -1 means
            // no wheel has a positive sum.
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
            // On the Game context, the checkbox is put back to up before the default state is
            // applied.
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
        /// Explicit interface event passed through to the base CollectBtnClicked.
        /// </summary>
        event Action ISharingSupport.CollectBtnClicked
        {
            add { CollectBtnClicked += value; }
            remove { CollectBtnClicked -= value; }
        }
    }
}
