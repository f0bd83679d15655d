/*
 * Popup operation for the confirmation dialog. Its result carries no value, and it does not handle
 * the back key itself.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Privacy.UI
{
    public class ConfirmationOperation : PopupOperation<ConfirmationController, ConfirmationView, VoidType>
    {
        public ConfirmationOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {

        }

        public override bool HandleBackKey()
        {
            // Returning false reports the back key as not handled, unlike PrivacyPolicyOperation,
            // which handles it.
            return false;
        }
    }
}
