/*
 * Popup view built on FriendLevelUpViewBase that shows the sharing bonus coin gain and exposes the
 * collect button centre.
 */
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.LinkReward.UI
{
    public class LinkRewardPopup : Solrivex.BaseViews.Popups.FriendLevelUpViewBase
    {
        public LinkRewardPopup( Node root ) : base( root )
        {}

        public Vector2D CollectPosition
        {
            get { return _collectBtn.GetNodeCenter(); }
        }

        /// <summary>
        /// A null BalanceDelta is shown as 0; the bonus and its UpdatedUser must not be null.
        /// </summary>
        public void SetBonus( SharingBonusReward sharingBonus )
        {
            _coinsText.Text = NumberFormatter.Format(sharingBonus.UpdatedUser.BalanceDelta??0);
        }
    }
}
