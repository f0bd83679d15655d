/*
 * Popup telling the user to log in and restart the app to finish a purchase. It exposes the base
 * popup's OK, close and support events through IOkCloseWithSupportView.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;
using System;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class AbsentPaymentAccountView : PopupsPopupsGenericPopupViewBase, IOkCloseWithSupportView
    {
        public AbsentPaymentAccountView(Node root) : base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Selects the layout with a support button and a multi-line body without a title
            // before the message text is set.
            ButtonContainer_with_support_button();
            Root_multiline_no_title();

            _line0.Text = "You must log in to your account and restart the application to complete your purchase.";
        }

        /// <summary>
        /// Explicit interface events pass each subscription straight to the base view's event of
        /// the same name.
        /// </summary>
        event Action IOkCloseWithSupportView.AskSupportBtnClicked
        {
            add => AskSupportBtnClicked += value;
            remove => AskSupportBtnClicked -= value;
        }

        event Action IOkCloseView.OkBtnClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        event Action IOkCloseView.CloseBtnClicked
        {
            add => CloseBtnClicked += value;
            remove => CloseBtnClicked -= value;
        }
    }
}
