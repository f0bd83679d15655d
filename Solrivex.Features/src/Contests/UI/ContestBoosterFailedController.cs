/*
 * Failed booster purchase popup. The operation pairs the controller with the view and finishes
 * with an empty result. The controller closes it on OK or Close, while the support button opens
 * customer support and leaves the popup open. The back key also completes the operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.Contests.UI
{
    public class ContestBoosterPurchaseFailedOperation : PopupOperation<ContestBoosterFailedController, ContestBoosterPurchaseFailedPopup, VoidType>
    {
        public ContestBoosterPurchaseFailedOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// The back key closes the popup the same way as OK, and returning true reports the key as
        /// handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }

    public class ContestBoosterFailedController : OperationControllerBase<ContestBoosterPurchaseFailedOperation, ContestBoosterPurchaseFailedPopup>
    {
        private readonly ICustomerSupport _customerSupport;

        public ContestBoosterFailedController(ContestBoosterPurchaseFailedPopup view, ContestBoosterPurchaseFailedOperation operation, ICustomerSupport customerSupport) : base(view, operation)
        {
            _customerSupport = customerSupport;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // OK and Close share one handler, and each completes the operation with the empty
            // result.
            SetupActionEventHandler(act => View.OkBtnClicked += act, act => View.OkBtnClicked -= act, ButtonClicked, false);
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, ButtonClicked, false);
            // Support goes through the task-returning handler form because opening customer
            // support is asynchronous, and the popup is not completed.
            SetupEventHandler(act => View.AskSupportBtnClicked += act, act => View.AskSupportBtnClicked -= act, SupportClicked, false);
        }

        private Task SupportClicked()
        {
            return _customerSupport.Open();
        }

        private void ButtonClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
