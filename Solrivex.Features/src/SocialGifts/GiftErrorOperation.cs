/*
 * Shows a gift error view of type T through GiftErrorController and yields no value. The back key
 * completes it the same way as both popup buttons, and returning true marks the key as handled.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.PaymentSituations.Services;
using Pulse.Scene;

namespace Solrivex.Features.SocialGifts
{
    public class GiftErrorOperation<T> : PopupOperation<GiftErrorController<T>, T, VoidType>
        where T : Node, IOkCloseView
    {
        public GiftErrorOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
