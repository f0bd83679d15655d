/*
 * Pending-purchase popup. Subscribing to OkBtnClicked attaches the handler to the base view's
 * close button event, so OK listeners run when that close event fires.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;
using System;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class PendingTransactionView : PopupsSystemPopupspurchaseNotCompletedPopupViewBase, IOkCloseWithSupportView
    {
        public PendingTransactionView(Node root) : base(root)
        {
        }

        public event Action OkBtnClicked
        {
            add => closeBtnClicked += value;
            remove => closeBtnClicked -= value;
        }

        public event Action CloseBtnClicked;
        public event Action AskSupportBtnClicked;
    }
}
