/*
 * Inbox item view for a compensation. Setting Gift shows the first gift's value, and the inbox and
 * item button events are forwarded to the base popup's OK, close and info events.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationFSChooseInboxView : PopupsCompensationCompensationFSChooseInboxViewBase, IInboxCompensationView, IInBoxItemView
    {
        private SimpleCompensationDTO _gift;

        public CompensationFSChooseInboxView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Centre of the OK button, usable as the start point for coin animations.
        /// </summary>
        public Vector2D ButtonPosition => OkBtn.GetNodeCenter();
        public SimpleCompensationDTO Gift
        {
            get => _gift;
            set
            {
                _gift = value;
                // Only Gifts[0] is read, so a gift with no entries throws; the value is stored
                // before the text is set.
                _fSCountText.Text = value.Gifts[0].Value.Format(2);
            }
        }

        /// <summary>
        /// ButtonClicked is the OK button under another name; subscribing here subscribes to
        /// OkBtnClicked.
        /// </summary>
        public event Action ButtonClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public int Priority { get; set; }

        event Action IInboxCompensationView.CloseBtnClicked
        {
            add => CloseBtnClicked += value;
            remove => CloseBtnClicked -= value;
        }

        event Action IInboxCompensationView.InfoBtnClicked
        {
            add => InfoBtnClicked += value;
            remove => InfoBtnClicked -= value;
        }
    }
}
