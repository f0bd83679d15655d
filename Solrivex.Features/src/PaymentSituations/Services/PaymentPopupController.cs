/*
 * Drives a payment popup view: both the OK and close buttons complete the owning operation with no
 * value, and the support button opens customer support. OK and close handlers are attached in
 * OnInitialize and detached in OnStop.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using System.Threading.Tasks;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class PaymentPopupController<T> : OperationControllerBase<PaymentPopupOperation<T>, T>
        where T : Pulse.Scene.Node, IOkCloseWithSupportView
    {
        private readonly ICustomerSupport _customerSupport;

        public PaymentPopupController(T view, PaymentPopupOperation<T> operation, ICustomerSupport customerSupport) 
            : base(view, operation)
        {
            _customerSupport = customerSupport;
        }

        protected override void OnInitialize()
        {
            View.OkBtnClicked += OnOk;
            View.CloseBtnClicked += OnCancel;


            // The support handler is registered through the base class helper with add and remove
            // delegates, so OnStop here does not detach it.
            SetupEventHandler(
                 (act) => View.AskSupportBtnClicked += act,
                 (act) => View.AskSupportBtnClicked -= act,
                 SupportClicked);
        }

        private async Task SupportClicked()
        {
            await _customerSupport.Open().ConfigureAwait(false);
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
