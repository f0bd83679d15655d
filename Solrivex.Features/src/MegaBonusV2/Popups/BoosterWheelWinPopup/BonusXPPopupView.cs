/*
 * Fills the XP booster wheel win popup from a daily bonus wheel result. SetMegaWheelResult reads
 * only the last entry of the result's win map. It totals the coin parts of the untyped wins into
 * the text fields and uses the XP booster entry to pick one of four duration states and format the
 * duration text. It then chooses between two popup win states. The share checkbox is exposed
 * through ISharingSupport, and checkbox changes are marshalled onto the game context.
 */
using System;
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Common.Operations;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.MegaBonus;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Period.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Components;
using Pulse.Components.Sound;
using Pulse.EngineTasks;
using Pulse.Scene;

namespace Solrivex.Features.MegaBonusV2.Popups.BoosterWheelWinPopup
{
    public class BonusXPPopupView : BonusXPPopupViewBase, ISharingSupport
    {
        #region Setup

        public BonusXPPopupView(Node root)
            : base(root)
        {
        }

        #endregion

        #region Public

        public void SetMegaWheelResult(DailyBonusWheelResult result)
        {
            // Enumerable.Last takes the final key in the map's enumeration order and throws on an
            // empty map; the XP booster entry is found by comparing its win type with the
            // XpBooster sector description.
            var lastIndex = result.WinInfoMap.Keys.Last();
            var winXP = result.WinInfoMap[lastIndex].FirstOrDefault(m => m.WinType != null &&
                                                                         m.WinType ==
                                                                         MegaBonusConstants.SectorTypes.XpBooster
                                                                             .GetDescription());

            var rawWin = 0d;
            var wheelWin = 0d;
            var friendsWin = 0d;
            var levelWin = 0d;
            var returnNewThreeMonths = 0d;
            
            // Only entries with no win type count as coin wins, and a missing component adds zero.
            // For example, two untyped entries with totals 100 and 50 give a raw win of 150.
            foreach (var wi in result.WinInfoMap[lastIndex])
            {
                if (wi.WinType == null)
                {
                    rawWin += wi.Total ?? 0;
                    wheelWin += wi.WheelWin ?? 0;
                    friendsWin += wi.FriendsBonus ?? 0;
                    levelWin += wi.VipBonus ?? 0;
                    returnNewThreeMonths += wi.ReturnBonus ?? 0;
                }
            }

            WinText.Text = NumberFormatter.Format(rawWin, 2);
            WheelBonusText_1.Text = NumberFormatter.FormatCoinsShort2(wheelWin);
            FriendsBonusText.Text = NumberFormatter.FormatCoinsShort2(friendsWin);
            TierBonusText.Text = NumberFormatter.FormatCoinsShort2(levelWin);
            ReturnBonusText.Text = NumberFormatter.FormatCoinsShort2(returnNewThreeMonths);

            // The booster duration is in minutes and switches to hours only above 60, so exactly
            // 60 stays in the minutes branch. For example, WheelTypeWin 120 with WheelWin 2
            // selects the plural hours state and formats 2 and 120 / 60 = 2. In every branch the
            // state call comes first, and _xPDuration.Text is then read as the format template.
            if (winXP.WheelTypeWin > 60)
            {
                // A multiplier above 1 uses the two-argument template (multiplier, duration);
                // otherwise only the duration is formatted.
                if (winXP.WheelWin > 1)
                {
                    XPDurationStates_hours_Sync(true);
                    _xPDuration.Text = string.Format(_xPDuration.Text, winXP.WheelWin.GetValueOrDefault(), winXP.WheelTypeWin.GetValueOrDefault() / 60);
                }
                else
                {
                    XPDurationStates_hours_1_Sync(true);
                    _xPDuration.Text = string.Format(_xPDuration.Text, winXP.WheelTypeWin.GetValueOrDefault() / 60);
                }
            }
            else
            {
                if (winXP.WheelWin > 1)
                {
                    XPDurationStates_minutes_Sync(true);
                    _xPDuration.Text = string.Format(_xPDuration.Text, winXP.WheelWin.GetValueOrDefault(), winXP.WheelTypeWin.GetValueOrDefault());
                }
                else
                {
                    XPDurationStates_minutes_1_Sync(true);
                    _xPDuration.Text = string.Format(_xPDuration.Text, winXP.WheelTypeWin.GetValueOrDefault());
                }
            }

            TrySetupPopupWinStates(result);
        }

        /// <summary>
        /// Chooses the win-coins state only when the last entry holds at least one typed win and
        /// more than one entry in total, meaning the booster came with other wins. A lone booster,
        /// or only untyped coin wins, gives the plain win state.
        /// </summary>
        private void TrySetupPopupWinStates(DailyBonusWheelResult result)
        {
            var lastIndex = result.WinInfoMap.Keys.Last();
            if (result.WinInfoMap[lastIndex].Any(b => b.WinType != null) && result.WinInfoMap[lastIndex].Count > 1)
            {
                //Text is about more than 1 win
                PopupWinStates_win_coins();
            }
            else
            {
                PopupWinStates_win();
            }
        }

        #endregion

        #region ISharingSupport

        public void ShowSharingCheckbox(bool defaultCheckState)
        {
            // The checkbox is updated on the game's context: an "up" event is sent first if
            // needed, and then Down is set to the requested default.
            ContextMarshaller.Marshal(Game, () =>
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
        /// Explicit interface event that forwards subscriptions to the view's own
        /// CollectBtnClicked.
        /// </summary>
        event Action ISharingSupport.CollectBtnClicked
        {
            add { CollectBtnClicked += value; }
            remove { CollectBtnClicked -= value; }
        }

		#endregion
	}
}
