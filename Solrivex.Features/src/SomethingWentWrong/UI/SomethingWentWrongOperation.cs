/*
 * Popup operation for the generic error screen that produces no result value. The back key
 * completes it just as the closing buttons do and reports the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.SomethingWentWrong.UI
{
    public class SomethingWentWrongOperation : PopupOperation<SomethingWentWrongController, SomethingWentWrongView, VoidType>
    {
        public SomethingWentWrongOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
