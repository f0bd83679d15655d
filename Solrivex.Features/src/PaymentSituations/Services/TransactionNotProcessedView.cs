/*
 * Popup for a transaction that could not start. It is shown both when the server transaction and
 * when the payment transaction fail to start, and its interface events pass through to the base
 * view's matching events.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;
using System;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class TransactionNotProcessedView : PopupsPopupsTransactionFailedViewBase, IOkCloseWithSupportView
    {
        public TransactionNotProcessedView(Node root) : base(root)
        {
        }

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
