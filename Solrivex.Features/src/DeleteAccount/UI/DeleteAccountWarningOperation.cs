/*
 * Ok/Cancel popup operation for the deletion warning. It hides the spinner itself before the base
 * runs, and the back key is routed to the controller's cancel handler.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountWarningOperation : OkCancelPopupOperation<DeleteAccountWarningController, DeleteAccountWarningView>
    {
        /// <summary>
        /// Manual spinner mode pairs with the HideSpinner call in InternalExecute.
        /// </summary>
        protected override bool ManualSpinner => true;

        public DeleteAccountWarningOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        { }

        protected override Task InternalExecute()
        {
            Context.ViewContext.HideSpinner();
            return base.InternalExecute();
        }

        /// <summary>
        /// Returns true so the back press counts as handled once the controller has cancelled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller.OnCloseButtonClicked();
            return true;
        }
    }
}
