/*
 * Inbox item view for a compensation: assigning Gift stores the DTO and shows its first gift's
 * value. The close, info and ok button events are forwarded to the generated base, so inbox code
 * can subscribe through either interface.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.Features.Compensations.UI
{
    public class InboxCompensationBWEpicView : PopupsCompensationCompensationBWEpicInboxViewBase, IInboxCompensationView, IInBoxItemView
    {
        private SimpleCompensationDTO _gift;

        public InboxCompensationBWEpicView(Node root) : base(root)
        {
        }

        public SimpleCompensationDTO Gift
        {
            get => _gift;
            set
            {
                _gift = value;
                // Text is written only on assignment; the value must be non-null with at least one
                // gift, or this line throws.
                _compensationText.Text = value.Gifts[0].Value.Format(2);
            }
        }

        public Vector2D ButtonPosition => OkBtn.GetNodeCenter();
        event Action IInboxCompensationView.CloseBtnClicked
        {
            add => base.CloseBtnClicked += value;
            remove => base.CloseBtnClicked -= value;
        }

        event Action IInboxCompensationView.InfoBtnClicked
        {
            add => base.InfoBtnClicked += value;
            remove => base.InfoBtnClicked -= value;
        }

        /// <summary>
        /// IInBoxItemView's generic button maps onto the ok button.
        /// </summary>
        public event Action ButtonClicked
        {
            add => base.OkBtnClicked += value;
            remove => base.OkBtnClicked -= value;
        }

        /// <summary>
        /// Plain storage; nothing in this class reads it.
        /// </summary>
        public int Priority { get; set; }
    }
}
