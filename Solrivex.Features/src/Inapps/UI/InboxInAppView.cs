/*
 * Inbox popup for one in-app message, carrying the message and a priority. ButtonClicked and the
 * interface's OkButtonClicked both attach to the base OK button event, so handlers on either fire
 * on the same click, and the explicit interface events forward to the base class events.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Inapps.UI
{
    public class InboxInAppView : PopupsPopupsInAppInboxViewBase, IInboxInAppView
    {
        public InboxInAppView(Node root) : base(root)
        {
        }

        public InAppMessageDTO InApp { get; set; }

        public event Action ButtonClicked
        {
            add => OkButtonClicked += value;
            remove => OkButtonClicked -= value;
        }

        public int Priority { get; set; }
        /// <summary>
        /// The OK button's center point.
        /// </summary>
        public Vector2D ButtonPosition => OkButton.GetNodeCenter();

        event Action IInboxInAppView.CloseBtnClicked
        {
            add => CloseBtnClicked += value;
            remove => CloseBtnClicked -= value;
        }

        event Action IInboxInAppView.OkButtonClicked
        {
            add => OkButtonClicked += value;
            remove => OkButtonClicked -= value;
        }

        event Action IInboxInAppView.InfoButtonClicked
        {
            add => InfoButtonClicked += value;
            remove => InfoButtonClicked -= value;
        }
    }
}
