/*
 * Popup view whose SetCompensation writes the first gift's value into both the compensation text
 * and the count text, while SetReward writes only the compensation text. The interface events
 * forward to the base popup's OK and close buttons.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationFSChooseView : PopupsCompensationCompensationFSChooseViewBase, ICompensationView
    {
        public CompensationFSChooseView(Node root) : base(root)
        {
        }
        
        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        public void SetCompensation(SimpleCompensationDTO gift)
        {
            // Only Gifts[0] is read, and any further gifts are ignored.
            _compensationText.Text = gift.Gifts[0].Value.Format(2);
            _fSCountText.Text = gift.Gifts[0].Value.Format(2);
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
