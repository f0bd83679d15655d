/*
 * Popup view shown when a gift cannot be collected because the user is not authorized, built on
 * its generated base view. It implements IOkCloseView explicitly, forwarding the interface's OK
 * and close events to the base view's button events, so code holding an IOkCloseView subscribes to
 * those buttons.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Features.PaymentSituations.Services;
using Pulse.Scene;

namespace Solrivex.Features.SocialGifts
{
    public class LogoutGiftErrorView : PopupsPopupsConnectToCollectViewBase, IOkCloseView
    {
        public LogoutGiftErrorView(Node root) : base(root)
        {
        }
        
        event Action IOkCloseView.OkBtnClicked
        {
            add { base.OkBtnClicked += value; }
            remove { base.OkBtnClicked -= value; }
        }

        event Action IOkCloseView.CloseBtnClicked
        {
            add { base.CloseBtnClicked += value; }
            remove { base.CloseBtnClicked -= value; }
        }
    }
}
