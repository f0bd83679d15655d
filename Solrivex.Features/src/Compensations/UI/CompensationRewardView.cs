/*
 * Popup view that shows a compensation or reward amount in one text node and exposes the OK
 * button's centre for callers that need its position. The base view's click events are handed out
 * through ICompensationView.
 */
namespace Solrivex.Features.Compensations.UI
{
    using Solrivex.BaseViews.Popups;
    using Solrivex.Common.Util;
    using Solrivex.Network.Api.Common.Dto;
    using Pulse;
    using Pulse.Scene;
    using System;

    public class CompensationRewardView : PopupsCompensationCompensationNewViewBase, ICompensationView
    {
        public CompensationRewardView(Node root)
            : base(root)
        {
        }

        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        public void SetCompensation(SimpleCompensationDTO compensation)
        {
            // Only the first gift's value is shown, so an empty Gifts list throws here. The
            // formatter gets 2, whereas SetReward passes 0.
            _compensationText.Text = NumberFormatter.Format(compensation.Gifts[0].Value, 2);
        }

        public void SetReward(UserRewardDTO reward)
        {
            _compensationText.Text = NumberFormatter.Format(reward.Amount.Value, 0);
        }

        /// <summary>
        /// These explicit interface events forward to the base class events, so ICompensationView
        /// subscribers get the base view's clicks.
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
