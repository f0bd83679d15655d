/*
 * Basic compensation popup view that writes the first gift's value, or a reward's amount, into one
 * text and forwards the interface button events to the base popup's OK and close events.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationView : PopupsCompensationCompensationViewBase, ICompensationView
    {
        public CompensationView(Node root) : base(root)
        {
        }

        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        public void SetCompensation(SimpleCompensationDTO compensation)
        {
            // Only Gifts[0] is shown, and a compensation with no gifts throws.
            _compensationText.Text = compensation.Gifts[0].Value.Format(2);
        }

        public void SetReward(UserRewardDTO reward)
        {
            // Amount.Value throws InvalidOperationException when the reward has no Amount.
            _compensationText.Text = reward.Amount.Value.Format(0);
        }

        event Action ICompensationView.OkBtnClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        event Action ICompensationView.CloseBtnClicked
        {
            add => CloseBtnClicked += value;
            remove => CloseBtnClicked -= value;
        }
    }
}
