/*
 * Runs a subscription promotion popup through PopupOperation with its controller and view and no
 * result value; the back key completes it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Shop.UI
{
    public class NewSlotSubscriptionPromotionOperation :
        PopupOperation<NewSlotSubscriptionPromotionController, NewSlotSubscriptionPromotionView, VoidType>
    {
        public NewSlotSubscriptionPromotionOperation(IOperationContext context, IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Completes the operation and reports the key handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
