/*
 * Popup view that writes a compensation or reward amount to one text node and forwards the base
 * view's OK and close click events through ICompensationView. The file also declares an empty
 * class that has only a parameterless constructor.
 */
namespace Solrivex.Features.Compensations.UI
{
    using Solrivex.BaseViews.Popups;
    using Solrivex.Common.Util;
    using Solrivex.Network.Api.Common.Dto;
    using Pulse;
    using System;

    public class CompensationWinterHeadlineSnowflakeView : PopupsCompensationCompensationHatsViewBase, ICompensationView
    {
        public CompensationWinterHeadlineSnowflakeView(Pulse.Scene.Node root)
            : base(root)
        {
        }

        /// <summary>
        /// The position is read from the OkBtn property instead of the _okBtn field used by the
        /// sibling views.
        /// </summary>
        public Vector2D ButtonPosition => OkBtn.GetNodeCenter();

        public void SetCompensation(SimpleCompensationDTO gift)
        {
            // Reads Gifts[0], so the compensation needs at least one gift.
            _compensationText.Text = NumberFormatter.Format(gift.Gifts[0].Value, 2);
        }

        public void SetReward(UserRewardDTO reward)
        {
            _compensationText.Text = NumberFormatter.Format(reward.Amount.Value, 0);
        }

        /// <summary>
        /// Subscribing through the interface attaches the handler to the base class event.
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

   /// <summary>
   /// Has no members apart from an empty constructor.
   /// </summary>
   public class InboxCompensationWinterHeadlineView
    {
        public InboxCompensationWinterHeadlineView()
        {
        }
    }
}
