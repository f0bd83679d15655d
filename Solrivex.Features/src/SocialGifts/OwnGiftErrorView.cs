/*
 * Exposes the cannot-collect-gift popup through IOkCloseView for GiftErrorController. Both
 * explicit interface events forward add and remove to the base view's own OK and close events.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Features.PaymentSituations.Services;
using Pulse.Scene;
using System;

namespace Solrivex.Features.SocialGifts
{
    public class OwnGiftErrorView : PopupsPopupsCantCollectGiftViewBase, IOkCloseView
    {
        public OwnGiftErrorView(Node root) : base(root)
        {
        }

        event Action IOkCloseView.OkBtnClicked { add { base.OkBtnClicked += value; } remove { base.OkBtnClicked -= value; } }
        event Action IOkCloseView.CloseBtnClicked { add { base.CloseBtnClicked += value; } remove { base.CloseBtnClicked -= value; } }
    }
}
