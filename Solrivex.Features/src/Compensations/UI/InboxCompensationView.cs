/*
 * Generic inbox compensation view: assigning Gift stores the DTO and writes its first gift's value
 * to the text, and the close, info and ok buttons are exposed by forwarding to the base class
 * events.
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
    public class InboxCompensationView : PopupsCompensationCompensationInboxViewBase, IInboxCompensationView, IInBoxItemView
    {
        private SimpleCompensationDTO _gift;

        public InboxCompensationView(Node root) : base(root)
        {
        }

        public SimpleCompensationDTO Gift
        {
            get => _gift;
            set
            {
                _gift = value;
                // Throws on a null DTO or empty Gifts list; only the first gift is shown.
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
        /// The inbox item's button is the ok button.
        /// </summary>
        public event Action ButtonClicked
        {
            add => base.OkBtnClicked += value;
            remove => base.OkBtnClicked -= value;
        }

        /// <summary>
        /// Stored only; this class never reads it.
        /// </summary>
        public int Priority { get; set; }
    }
}
