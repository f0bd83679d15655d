/*
 * Declares the operation that shows the VIP main screen with its controller and view and a void
 * result. The back key completes it and reports the key as handled.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;

namespace Solrivex.Features.Vip.UI
{
    using PopupViewFactory = Func<VipMainScreenView>;

    public class VipMainScreenOperation : PopupOperation<VipMainScreenController, VipMainScreenView, VoidType>
    {
        public VipMainScreenOperation(IOperationContext context, IControllerFactory controllerFactory) 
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
