/*
 * Adapts the generic popup to IOkCloseView for GiftErrorController. The top button raises
 * OkBtnClicked after the base handler runs. The interface's close event forwards subscriptions to
 * the popup's own close event.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Features.PaymentSituations.Services;
using Pulse.Scene;
using System;

namespace Solrivex.Features.SocialGifts
{
    public class BaseGiftErrorView : PopupsPopupsGenericPopupViewBase, IOkCloseView
    {
        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event Action OkBtnClicked = () => { };

        public BaseGiftErrorView(Node root) : base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            base.Root_multiline();
        }

        protected override void OntopBtnClicked()
        {
            base.OntopBtnClicked();
            OkBtnClicked();
        }

        //Reemit msgs to controller
        event Action IOkCloseView.CloseBtnClicked { add { base.CloseBtnClicked += value; } remove { base.CloseBtnClicked -= value; } }
    }
}
