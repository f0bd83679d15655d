/*
 * Popup view shown when a gift was already collected, built on its generated base view. It
 * implements IOkCloseView explicitly, forwarding the interface's OK and close events to the base
 * view's button events, so code holding an IOkCloseView subscribes to those buttons.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Features.PaymentSituations.Services;
using Pulse.Scene;

namespace Solrivex.Features.SocialGifts
{
    public class GiftCollectedErrorView : PopupsPopupsGiftCollectedViewBase, IOkCloseView
    {
        public GiftCollectedErrorView(Node root) : base(root)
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
