/*
 * Declares the operation that shows the VIP purchase-failed popup with a void result. The back key
 * completes it and reports the key as handled.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Vip.UI
{
    using PopupViewFactory = Func<VipPurchaseFailedPopup>;

    public class VipPurchaseFailedOperation : PopupOperation<VipPurchaseFailedController, VipPurchaseFailedPopup, VoidType>
    {
        public VipPurchaseFailedOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
