/*
 * Three popup views show one compensation or reward amount, each pairing a generated popup base
 * class with the ICompensationView contract. Their explicit interface events only forward
 * subscriptions to the base class's OkBtnClicked and CloseBtnClicked, so a handler added through
 * the interface is the same delegate the base raises. SetCompensation and SetReward both write the
 * one text field, so whichever runs last decides what is shown.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationBWView : PopupsCompensationCompensationBWViewBase, ICompensationView
    {
        public CompensationBWView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Computed on every read from the ok button node's current center, so it follows the
        /// button if the layout moves it.
        /// </summary>
        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        event Action ICompensationView.OkBtnClicked
        {
            add => base.OkBtnClicked += value;
            remove => base.OkBtnClicked -= value;
        }

        event Action ICompensationView.CloseBtnClicked
        {
            add => base.CloseBtnClicked += value;
            remove => base.CloseBtnClicked -= value;
        }

        /// <summary>
        /// Shows only the first gift: an empty Gifts list makes the index throw, and any further
        /// gifts are ignored.
        /// </summary>
        public void SetCompensation(SimpleCompensationDTO gift)
        {
            _compensationText.Text = gift.Gifts[0].Value.Format(2);
        }

        /// <summary>
        /// Formats the reward amount with 0, where gift values use 2.
        /// </summary>
        public void SetReward(UserRewardDTO reward)
        {
            _compensationText.Text = reward.Amount.Value.Format(0);
        }
    }

    /// <summary>
    /// Same behaviour as CompensationBWView over the Mega popup base; a change to one of these
    /// three views usually needs the same change in the other two.
    /// </summary>
    public class CompensationBWMegaView : PopupsCompensationCompensationBWMegaViewBase, ICompensationView
    {
        public CompensationBWMegaView(Node root) : base(root)
        {
        }

        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        event Action ICompensationView.OkBtnClicked
        {
            add => base.OkBtnClicked += value;
            remove => base.OkBtnClicked -= value;
        }

        event Action ICompensationView.CloseBtnClicked
        {
            add => base.CloseBtnClicked += value;
            remove => base.CloseBtnClicked -= value;
        }

        public void SetCompensation(SimpleCompensationDTO gift)
        {
            _compensationText.Text = gift.Gifts[0].Value.Format(2);
        }

        public void SetReward(UserRewardDTO reward)
        {
            _compensationText.Text = reward.Amount.Value.Format(0);
        }
    }
    /// <summary>
    /// Same behaviour again over the Epic popup base.
    /// </summary>
    public class CompensationBWEpicView : PopupsCompensationCompensationBWEpicViewBase, ICompensationView
    {
        public CompensationBWEpicView(Node root) : base(root)
        {
        }

        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        event Action ICompensationView.OkBtnClicked
        {
            add => base.OkBtnClicked += value;
            remove => base.OkBtnClicked -= value;
        }

        event Action ICompensationView.CloseBtnClicked
        {
            add => base.CloseBtnClicked += value;
            remove => base.CloseBtnClicked -= value;
        }

        public void SetCompensation(SimpleCompensationDTO gift)
        {
            _compensationText.Text = gift.Gifts[0].Value.Format(2);
        }

        public void SetReward(UserRewardDTO reward)
        {
            _compensationText.Text = reward.Amount.Value.Format(0);
        }
    }
}
