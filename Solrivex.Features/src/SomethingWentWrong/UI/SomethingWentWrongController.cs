/*
 * Controller for the generic error popup. Keep playing and close both complete the operation with
 * no value. The support button opens customer support through an async handler that is registered
 * with SetupEventHandler.
 */
using System;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.SomethingWentWrong.UI
{
    public class SomethingWentWrongController : OperationControllerBase<SomethingWentWrongOperation, SomethingWentWrongView>
    {
        private readonly ICustomerSupport _customerSupport;

        public SomethingWentWrongController(SomethingWentWrongView view, SomethingWentWrongOperation operation, ICustomerSupport customerSupport)
            : base(view, operation)
        {
            _customerSupport = customerSupport;
        }

        protected override void OnInitialize()
        {
            View.KeepPlayingBtnClicked += OnClosed;
            View.CloseBtnClicked += OnClosed;
            
            // SetupEventHandler is given both the add and the remove delegate for the support
            // button, while OnStop detaches only the two closing handlers.
            SetupEventHandler(action => View.SupportBtnClicked += action, action => View.SupportBtnClicked -= action, OnSupportBtnClicked, false);
        }

        private async Task OnSupportBtnClicked()
        {
            await _customerSupport.Open();
        }

        protected override void OnStop()
        {
            View.KeepPlayingBtnClicked -= OnClosed;
            View.CloseBtnClicked -= OnClosed;
        }

        private void OnClosed()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
