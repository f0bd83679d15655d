/*
 * Binds any IOkCloseView popup to a GiftErrorOperation. It subscribes to the view's OK and close
 * events in OnInitialize and removes them in OnStop. Both buttons complete the operation with
 * VoidType.Value, so the caller learns only that the error was dismissed, not which button was
 * used.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.PaymentSituations.Services;
using Pulse.Scene;

namespace Solrivex.Features.SocialGifts
{
    public class GiftErrorController<T> : OperationControllerBase<GiftErrorOperation<T>, T>
            where T : Node, IOkCloseView
    {
        public GiftErrorController(T view, GiftErrorOperation<T> operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            View.OkBtnClicked += OnOk;
            View.CloseBtnClicked += OnCancel;
        }

        protected override void OnStop()
        {
            View.OkBtnClicked -= OnOk;
            View.CloseBtnClicked -= OnCancel;
        }

        private void OnOk()
        {
            Operation.Complete(VoidType.Value);
        }

        private void OnCancel()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
