/*
 * Controller for the connection-lost popup. Try again and close go to separate handlers, but both
 * complete the operation in the same way. Either button therefore returns control to
 * SafeLoginOperation's no-internet handler.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Login.UI
{
    public class NoInternetController : OperationControllerBase<NoInternetOperation, NoInternetView>
    {
        public NoInternetController(NoInternetView view, NoInternetOperation operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            View.OkBtnClicked += OnTryAgain;
            View.CloseBtnClicked += OnClose;
        }

        protected override void OnStop()
        {
            View.OkBtnClicked -= OnTryAgain;
            View.CloseBtnClicked -= OnClose;
        }

        private void OnTryAgain()
        {
            Operation.Complete(VoidType.Value);
        }

        private void OnClose()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
