/*
 * OK/cancel popup operation for the delete-account confirmation that manages the spinner itself.
 * It hides the context's spinner before running the base popup logic. The back key is routed to
 * the controller's close handler and reported as handled, so it goes no further.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountConfirmationOperation : OkCancelPopupOperation<DeleteAccountConfirmationController, DeleteAccountConfirmationView>
    {
        protected override bool ManualSpinner => true;
        
        public DeleteAccountConfirmationOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory) { }

        protected override Task InternalExecute()
        {
            Context.ViewContext.HideSpinner();

            return base.InternalExecute();
        }

        public override bool HandleBackKey()
        {
            Controller.OnCloseButtonClicked();
            return true;
        }
    }
}
