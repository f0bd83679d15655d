/*
 * A popup operation with no result value; the back key completes it with VoidType.Value, the same
 * as the close button.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Common
{
    public class UpdateToPlayOperation : PopupOperation<UpdateToPlayController, UpdateToPlayView, VoidType>
    {
        #region ctor

        public UpdateToPlayOperation(IOperationContext context, IControllerFactory controllerFactory) : 
            base(context, controllerFactory)
        {
        }

        #endregion

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            // Returning true reports the back key as handled.
            return true;
        }
    }
}
