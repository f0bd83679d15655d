/*
 * Declares the operation that shows the VIP FAQ popup with its controller and view and a void
 * result. The back key completes it with the void value and reports the key as handled.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network;
using Newtonsoft.Json;
using VipFaqController = Solrivex.Features.Vip.UI.VipFaqController;
using VipFaqPopup = Solrivex.Features.Vip.UI.VipFaqPopup;
namespace Solrivex.Features.Vip.UI
{
    using PopupViewFactory = Func<VipFaqPopup>;
    
    public class VipFaqOperation: PopupOperation<VipFaqController, VipFaqPopup, VoidType>
    {
        public VipFaqOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }

}
