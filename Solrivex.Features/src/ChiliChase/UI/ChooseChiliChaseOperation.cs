/*
 * Popup operation for choosing Chili Chase. Unlike the other Chili Chase popups, its back key
 * handler returns true without completing or reporting any event.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.ChiliChase.UI
{
    public class ChooseChiliChaseOperation : PopupOperation<ChooseChiliChaseController, ChooseChiliChaseView, VoidType>
    {
        public ChooseChiliChaseOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }
        
        public override bool HandleBackKey()
        {
            return true;
        }
    }
}
