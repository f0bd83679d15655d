/*
 * Ok/Cancel popup operation for the deletion request. It hides the spinner itself before the base
 * runs, and the back key is routed to the controller's cancel handler.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountRequestOperation : OkCancelPopupOperation<DeleteAccountRequestController, DeleteAccountRequestView>
    {
        /// <summary>
        /// Manual spinner mode pairs with the explicit HideSpinner call in InternalExecute.
        /// </summary>
        protected override bool ManualSpinner => true;

        public DeleteAccountRequestOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        { }

        protected override Task InternalExecute()
        {
            Context.ViewContext.HideSpinner();
            return base.InternalExecute();
        }

        /// <summary>
        /// Returns true so the back press counts as handled after it cancels through the
        /// controller.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller.OnCloseButtonClicked();
            return true;
        }
    }
}
