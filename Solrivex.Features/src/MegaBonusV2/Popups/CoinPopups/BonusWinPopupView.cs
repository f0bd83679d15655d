/*
 * Popup view for a bonus wheel result: it sums the win parts of only the last wheel key in the
 * result map and writes them to its text nodes. It also exposes a share checkbox through
 * ISharingSupport. Entries that carry any WinType are left out of every sum.
 */
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.Animation.UI;
using Solrivex.Features.Social;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.MegaBonusV2.Popups.CoinPopups
{
    public class BonusWinPopupView : BonusWinPopupViewBase, ISharingSupport
    {
        public BonusWinPopupView(Node root) : base(root)
        {
        }

        public void SetMegaWheelResult(DailyBonusWheelResult result)
        {
            double win = 0;
            double wheelBonus = 0;
            double friendsBonus = 0;
            double tierBonus = 0;
            double returnBonus = 0;

            // Last() takes the final key as the map enumerates it, e.g. keys 1, 2, 3 give 3; an
            // empty map makes Last() throw.
            var totalWheelsPlayed = result.WinInfoMap.Keys.Last();
            foreach (var info in result.WinInfoMap[totalWheelsPlayed])
            {
                // Only entries with no WinType count, and a missing amount adds zero.
                if (info.WinType == null)
                {
                    win += info.Total.GetValueOrDefault();
                    wheelBonus += info.WheelWin.GetValueOrDefault();
                    friendsBonus += info.FriendsBonus.GetValueOrDefault();
                    tierBonus += info.VipBonus.GetValueOrDefault();
                    returnBonus += info.ReturnBonus.GetValueOrDefault();
                }
            }

            // The total uses the full number format, while each bonus part uses the short coin
            // format.
            WinText.Text = NumberFormatter.Format(win);
            WheelBonusText_1.Text = NumberFormatter.FormatCoinsShort2(wheelBonus);
            FriendsBonusText.Text = NumberFormatter.FormatCoinsShort2(friendsBonus);
            TierBonusText.Text = NumberFormatter.FormatCoinsShort2(tierBonus);
            ReturnBonusText.Text = NumberFormatter.FormatCoinsShort2(returnBonus);
        }

        public void ShowSharingCheckbox(bool defaultCheckState)
        {
            // Runs on the game thread: it sends up to the checkbox and then sets Down to the
            // default tick state, which SharingChecked reads back later.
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
        /// Explicit implementation maps the interface event onto the view's own CollectBtnClicked,
        /// so both reach the same handlers.
        /// </summary>
        event System.Action ISharingSupport.CollectBtnClicked
        {
            add => CollectBtnClicked += value;
            remove => CollectBtnClicked -= value;
        }
    }
}
