/*
 * Wires the platform warning popup's buttons to its operation. The close and OK buttons both
 * complete the operation with no result, and the support button opens customer support. Each
 * handler is registered in OnInitialize with both a subscribe and an unsubscribe lambda.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.Shop.UI
{
    public class PlatformWarningPopupController : OperationControllerBase<PlatformWarningPopupOperation, PlatformWarningPopupView>
    {
        private readonly ICustomerSupport _customerSupport;

        public PlatformWarningPopupController(PlatformWarningPopupView view, PlatformWarningPopupOperation operation, 
                ICustomerSupport customerSupport)
            : base(view, operation)
        {
            _customerSupport = customerSupport;
        }
        protected override void OnInitialize()
        {
            // Close and OK share CloseClicked, so either button ends the popup in the same way.
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => View.OkBtnClicked += act, act => View.OkBtnClicked -= act, CloseClicked);
            // This button uses SetupEventHandler, unlike the other two, because its handler
            // returns a Task.
            SetupEventHandler(act => View.AskSupportBtnClicked += act, act => View.AskSupportBtnClicked -= act, SupportClicked);
        }

        /// <summary>
        /// Returns the Open task without completing the operation, so the popup stays open.
        /// </summary>
        private Task SupportClicked()
        {
            return _customerSupport.Open();
        }

        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
