/*
 * Popup view for a multi-wheel result. Unlike the single-wheel popup, it walks every wheel key,
 * keeping a wheel win per wheel and shared totals for the other bonuses. It fills the
 * WheelBonusText node for each wheel id when that node exists. It then sends a state trigger built
 * from the wheel count, the number of wheels that won and the lowest winning wheel id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Data;
using Solrivex.Features.Animation.UI;
using Solrivex.Features.Social;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.MegaBonusV2.Popups.CoinPopups
{
    public class EpicWinPopupView : EpicWinPopupViewBase, ISharingSupport
    {
        public EpicWinPopupView(Node root) : base(root)
        {
        }

        public void SetMegaWheelResult(DailyBonusWheelResult result)
        {
            double win = 0;
            double tierBonus = 0;
            double returnBonus = 0;
            double friendsBonus = 0;

            var wheelWins = new Dictionary<int, double>(); // wheelId -> wheelWin

            foreach (int wheelId in result.WinInfoMap.Keys)
            {
                // Every wheel gets an entry even if it won nothing, so it still counts toward
                // bonusestCount; map keys are distinct, so Add does not meet a duplicate.
                wheelWins.Add(wheelId, 0);

                for (int i = 0; i < result.WinInfoMap[wheelId].Count; i++)
                {
                    var info = result.WinInfoMap[wheelId][i];

                    // Only entries with no WinType count, and a missing amount adds zero.
                    if (info.WinType == null)
                    {
                        wheelWins[wheelId] += info.WheelWin.GetValueOrDefault();
                        win += info.Total.GetValueOrDefault();
                        friendsBonus += info.FriendsBonus.GetValueOrDefault();
                        tierBonus += info.VipBonus.GetValueOrDefault();
                        returnBonus += info.ReturnBonus.GetValueOrDefault();
                    }
                }
            }

            WinText.Text = NumberFormatter.Format(win);
            TierBonusText.Text = NumberFormatter.FormatCoinsShort2(tierBonus);
            ReturnBonusText.Text = NumberFormatter.FormatCoinsShort2(returnBonus);
            FriendsBonusText.Text = NumberFormatter.FormatCoinsShort2(friendsBonus);

            foreach (int wheelId in wheelWins.Keys)
            {
                // Wheels that have no matching text node in the view are skipped.
                var textNode = FindById<BitmapTextNode>($"WheelBonusText_{wheelId}");
                if (textNode != null)
                {
                    textNode.Text = NumberFormatter.FormatCoinsShort2(wheelWins[wheelId]);
                }
            }

            // Example: wheels 1, 2, 3 with wins 0, 50, 20 give trigger win_3_2_2; if none won, pos
            // is -1 and the trigger is win_3_0_-1.
            var pos = GetfirstWheelWonIndex(wheelWins);
            var howmanyWheelWon = wheelWins.Where(p => p.Value > 0).Count();
            var bonusestCount = wheelWins.Count();

            var trigger = "win_" + bonusestCount + "_" + howmanyWheelWon + "_" + pos;
            PopupWinStates.SendEventIfNeeded(trigger);
        }

        /// <summary>
        /// Sorts the ids so the smallest winning id is returned whatever the dictionary order, or
        /// -1 when no wheel has a positive win.
        /// </summary>
        private int GetfirstWheelWonIndex(Dictionary<int, double> wheelBonus)
        {
            var sorted = wheelBonus.Keys.ToList();
            sorted.Sort();
            foreach (var wheelId in sorted)
            {
                if (wheelBonus[wheelId] > 0)
                {
                    return wheelId;
                }
            }

            return -1;
        }

        public void ShowSharingCheckbox(bool defaultCheckState)
        {
            // Runs on the game thread: it sends up to the checkbox and then sets Down to the
            // default tick state, which SharingChecked reads back.
            Game.Marshal(() =>
            {
                _shareCheckbox.SendEventIfNeeded("up");
                _shareCheckbox.Down = defaultCheckState;
            });
        }

        public void HideSharingCheckbox()
        {
            shareCheckbox_hide();
        }

        public bool SharingChecked => _shareCheckbox.Down;

        /// <summary>
        /// Explicit implementation forwards the interface event to the view's own
        /// CollectBtnClicked.
        /// </summary>
        event System.Action ISharingSupport.CollectBtnClicked
        {
            add => CollectBtnClicked += value;
            remove => CollectBtnClicked -= value;
        }
    }
}
