/*
 * Controller for the server error popup. Try again and close both complete the operation, while
 * support opens customer support without completing it. The two synchronous handlers are attached
 * in OnInitialize and detached in OnStop.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using System;

namespace Solrivex.Features.Login.UI
{
    public class ServerErrorController : OperationControllerBase<ServerErrorOperation, ServerErrorView>
    {
        private readonly ICustomerSupport _customerSupport;

        public ServerErrorController(ServerErrorView view, ServerErrorOperation operation, ICustomerSupport customerSupport) : base(view,
            operation)
        {
            _customerSupport = customerSupport;
        }

        protected override void OnInitialize()
        {
            View.TryAgainBtnClicked += OnTryAgain;
            View.CloseBtnClicked += OnClose;
            // The async support handler goes through SetupEventHandler, which is given both the
            // subscribe and unsubscribe lambdas. That is why OnStop removes only the other two
            // handlers.
            SetupEventHandler(act => View.SupportBtnClicked += act, act => View.SupportBtnClicked -= act, OnSupportBtnClicked);
        }

        private async Task OnSupportBtnClicked()
        {
            await _customerSupport.Open();
        }

        protected override void OnStop()
        {
            View.TryAgainBtnClicked -= OnTryAgain;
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
