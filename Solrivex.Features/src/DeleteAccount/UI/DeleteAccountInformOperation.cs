/*
 * Popup operation with no result value for the post-deletion message. The back key is routed to
 * the controller's close handler and reported as handled by returning true.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountInformOperation : PopupOperation<DeleteAccountInformController, DeleteAccountInformView, VoidType>
    {
        public DeleteAccountInformOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        { }

        public override bool HandleBackKey()
        {
            Controller.OnCloseButtonClicked();
            return true;
        }
    }
}
