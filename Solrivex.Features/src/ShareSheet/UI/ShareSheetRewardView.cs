/*
 * Fills the invite-congratulations popup texts from a friend-joined reward and the VIP benefit,
 * and exposes the collect button's center as the starting point for the coin update.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.ShareSheet.UI
{
    public class ShareSheetRewardView : PopupsPopupsCOngratsInviteViewBase
    {
        public ShareSheetRewardView(Node root) : base(root)
        {
        }

        public void SetupReward(CollectFriendJoinedGameRewardDTO reward, double benefit)
        {
            _friendsBonusText.Text = NumberFormatter.Format(reward.JoinedUsers.Count);
            _vIPBonusText.Text = NumberFormatter.Format(benefit);
            _rewardText.Text = NumberFormatter.Format(reward.User.BalanceDelta ?? 0);
            // Per-friend base amount before the VIP benefit, e.g. delta 600, 3 friends, benefit 2
            // gives 600 / 3 / 2 = 100.
            _shareBonusText.Text = NumberFormatter.Format((reward.User.BalanceDelta ?? 0) / reward.JoinedUsers.Count / benefit);
            // The friends state is switched on only for two or more friends; with one it is left
            // as it was.
            if (reward.JoinedUsers.Count > 1)
            {
                PopupStates_friends_Sync(true);
            }
        }

        public Vector2D CollectPosition => CollectBtn.GetNodeCenter();
    }
}
