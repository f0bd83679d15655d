/*
 * Popup view that shows a single compensation or reward amount in its text node and exposes the OK
 * button's centre. It hands the base view's OK and close click events out through
 * ICompensationView.
 */
namespace Solrivex.Features.Compensations.UI
{
    using Solrivex.BaseViews.Popups;
    using Solrivex.Common.Util;
    using Solrivex.Network.Api.Common.Dto;
    using Pulse;
    using Pulse.Scene;
    using System;

    public class CompensationCBView : PopupsCompensationCompensationCBViewBase, ICompensationView
    {
        public CompensationCBView(Node root)
            : base(root)
        {
        }

        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        public void SetCompensation(SimpleCompensationDTO gift)
        {
            // Only the first gift is shown, so Gifts must hold at least one entry. The formatter
            // gets 2 here and 0 in SetReward.
            _compensationText.Text = NumberFormatter.Format(gift.Gifts[0].Value, 2);
        }

        public void SetReward(UserRewardDTO reward)
        {
            _compensationText.Text = NumberFormatter.Format(reward.Amount.Value, 0);
        }

        /// <summary>
        /// Explicit interface events forward subscriptions to the base class events, so
        /// ICompensationView handlers run when the base view raises its own click events.
        /// </summary>
        event Action ICompensationView.OkBtnClicked
        {
            add { base.OkBtnClicked += value; }
            remove { base.OkBtnClicked -= value; }
        }

        event Action ICompensationView.CloseBtnClicked
        {
            add { base.CloseBtnClicked += value; }
            remove { base.CloseBtnClicked -= value; }
        }
    }
}
