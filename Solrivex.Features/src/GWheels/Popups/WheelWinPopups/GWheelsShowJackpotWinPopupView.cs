/*
 * Renders a jackpot wheel result and supports the sharing checkbox. SetWheelResult reads the
 * entries under the last key of WinInfoMap. A booster entry switches the popup to a booster
 * layout; otherwise coin amounts are summed into the text fields.
 */
using System;
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.MegaBonus;
using Solrivex.Features.MegaBonusV2;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.GWheels.Popups.WheelWinPopups
{
    public class GWheelsShowJackpotWinPopupView : BonusWheelJackpotPopupViewBase, ISharingSupport
    {
        public GWheelsShowJackpotWinPopupView(Pulse.Scene.Node root) : base(root)
        {
        }

        public void SetWheelResult(DailyBonusWheelResultDTO result)
        {
            // Takes the last key in the map's enumeration order; an empty map makes Last throw
            // InvalidOperationException.
            var wheelIndex = result.WinInfoMap.Keys.Last();

            // Takes the first XP booster or contest booster entry; when there is none, the coin
            // branch runs.
            var megaWinInfo = result.WinInfoMap[wheelIndex].FirstOrDefault(m =>
                m.WinType != null && (m.WinType == MegaBonusConstants.SectorTypes.XpBooster.GetDescription() ||
                                      m.WinType == MegaBonusConstants.SectorTypes.ContestBoosters.GetDescription()));
            if (megaWinInfo == null)
            {
                double total = 0;
                double head = 0;
                double friends = 0;
                double tier = 0;
                double @return = 0;

                foreach (var winInfo in result.WinInfoMap[wheelIndex])
                {
                    // Entries with no type and entries typed as the MegaBonus sector are summed
                    // here, and every other typed entry is skipped. A null amount adds 0.
                    if (winInfo.WinType == null || winInfo.WinType == MegaBonusConstants.SectorTypes.MegaBonus.GetDescription())
                    {
                        total += winInfo.Total ?? 0;
                        head += winInfo.WheelWin ?? 0;
                        friends += winInfo.FriendsBonus ?? 0;
                        tier += winInfo.VipBonus ?? 0;
                        @return += winInfo.ReturnBonus ?? 0;
                    }
                }

                TotalWinTxt.Text = NumberFormatter.Format(total, 2);
                WheelBonusTxt.Text = NumberFormatter.FormatCoinsShort2(head);
                FriendsBonusTxt.Text = NumberFormatter.FormatCoinsShort2(friends);
                TierBonusTxt.Text = NumberFormatter.FormatCoinsShort2(tier);
                ReturnBonusTxt.Text = NumberFormatter.FormatCoinsShort2(@return);

                // Epsilon is the smallest positive double, so this holds only for a return bonus
                // of zero or less; for example, 0 selects the regular win state.
                if (@return <= Double.Epsilon)
                {
                    PopupWinStates_win_regular();
                }
            }
            else
            {
                // Contest boosters only set the win type here; no count text is filled in.
                if (megaWinInfo.WinType == MegaBonusConstants.SectorTypes.ContestBoosters.GetDescription())
                {
                    WinType_contestBooster();
                }
                else
                {
                    // WheelTypeWin is read as minutes. Above 60 it uses the hours states and
                    // divides by 60, so 120 shows 2; exactly 60 or null takes the minutes branch.
                    // WheelWin above 1 picks the plural state, and 1 or null picks the singular.
                    if (megaWinInfo.WheelTypeWin > 60)
                    {
                        if (megaWinInfo.WheelWin > 1)
                        {
                            XPDurationStates_hours_Sync(true);
                            // The label's current text is used as the format template and is then
                            // replaced. The plural form gets a count and a duration; the singular
                            // form gets only the duration.
                            _xPDuration.Text = string.Format(_xPDuration.Text, megaWinInfo.WheelWin, megaWinInfo.WheelTypeWin / 60);
                        }
                        else
                        {
                            XPDurationStates_hours_1_Sync(true);
                            _xPDuration.Text = string.Format(_xPDuration.Text, megaWinInfo.WheelTypeWin / 60);
                        }
                    }
                    else
                    {
                        if (megaWinInfo.WheelWin > 1)
                        {
                            XPDurationStates_minutes_Sync(true);
                            _xPDuration.Text = string.Format(_xPDuration.Text, megaWinInfo.WheelWin, megaWinInfo.WheelTypeWin ?? 0);
                        }
                        else
                        {
                            XPDurationStates_minutes_1_Sync(true);
                            _xPDuration.Text = string.Format(_xPDuration.Text, megaWinInfo.WheelTypeWin ?? 0);
                        }
                    }
                    WinType_xpBooster();
                }

                // Both booster layouts hide the info panel.
                infoPanel_none();
            }
        }
        
        public void ShowSharingCheckbox(bool defaultCheckState)
        {
            // Resets the checkbox through the Game context, sending an up event if needed before
            // applying the default state.
            ContextMarshaller.Marshal(Game, () =>
            {
                _shareChb.SendEventIfNeeded("up");
                _shareChb.Down = defaultCheckState;
            });
        }

        public void HideSharingCheckbox()
        {
            ShareChb_hide();
        }

        public bool SharingChecked => _shareChb.Down;

        /// <summary>
        /// Exposes the view's own collect event through the sharing interface, so handlers added
        /// either way attach to the same event.
        /// </summary>
        event Action ISharingSupport.CollectBtnClicked
        {
            add => CollectBtnClicked += value;
            remove => CollectBtnClicked -= value;
        }
    }
}
