/*
 * Exposes the gift-expired popup through IOkCloseView so GiftErrorController can drive it. Both
 * explicit interface events forward add and remove to the base view's OK and close events.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Features.PaymentSituations.Services;
using Pulse.Scene;
using System;

namespace Solrivex.Features.SocialGifts
{
    public class GiftExpiredErrorView : PopupsPopupsGiftExpiredViewBase, IOkCloseView
    {
        public GiftExpiredErrorView(Node root) : base(root)
        {
        }

        event Action IOkCloseView.OkBtnClicked { add { base.OkBtnClicked += value; } remove { base.OkBtnClicked -= value; } }
        event Action IOkCloseView.CloseBtnClicked { add { base.CloseBtnClicked += value; } remove { base.CloseBtnClicked -= value; } }
    }
}
