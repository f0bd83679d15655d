/*
 * Popup asking the user to log in to the store. Its events start with empty handlers, so raising
 * them needs no null check.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;
using System;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class LoginToStoreNeededPopup : PopupsSystemPopupsloginMsAccountPopupViewBase, IOkCloseWithSupportView
    {
        public event Action OkBtnClicked = () => { };
        public event Action CloseBtnClicked = () => { };
        public event Action AskSupportBtnClicked = () => { };

        public LoginToStoreNeededPopup(Node root) : base(root)
        {
        }

        protected override void OnokBtnClicked()
        {
            base.OnokBtnClicked();
            // OK listeners run only after the base view has handled the press.
            OkBtnClicked();
        }
    }
}
