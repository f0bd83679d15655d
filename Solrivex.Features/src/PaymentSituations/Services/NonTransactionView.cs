/*
 * Popup shown when finishing a server transaction fails and no override function is set. It
 * forwards OK, close and support subscriptions to the base view's matching events.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;
using System;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class NonTransactionView : PopupsPopupsTransactionProcessViewBase, IOkCloseWithSupportView
    {
        public NonTransactionView(Node root) : base(root)
        {
        }

        /// <summary>
        /// These events are reached through the interface type and hand handlers to the base view's
        /// events.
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
