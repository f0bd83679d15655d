/*
 * Popup operation for the welcome gift view that yields no value. The back key completes it like
 * either button and is always reported as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.WelcomeScreen
{
    public class WelcomeScreenPopupOperation : PopupOperation<WelcomeScreenPopupController, WelcomeView, VoidType>
    {
        public WelcomeScreenPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
