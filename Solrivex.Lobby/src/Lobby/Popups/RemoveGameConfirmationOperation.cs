/*
 * Ties the confirmation controller to its dialog as an OK/Cancel popup operation, whose result is
 * set by the controller's Complete calls.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Lobby.Lobby.Popups
{
    public class RemoveGameConfirmationOperation : OkCancelPopupOperation<RemoveGameConfirmationController, RemoveGameConfirmationDialog>
    {
        public RemoveGameConfirmationOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }
    }
}
