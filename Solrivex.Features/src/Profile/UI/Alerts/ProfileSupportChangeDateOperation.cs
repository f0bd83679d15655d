/*
 * Popup operation with a plain bool result. The back key completes it with false, matching the
 * close and confirm buttons, and reports the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Profile.UI.Alerts
{
    public class ProfileSupportChangeDateOperation : PopupOperation<ProfileSupportChangeDateController, ProfileSupportChangeDateView, bool>
    {
        public ProfileSupportChangeDateOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }
        
        public override bool HandleBackKey()
        {
            Complete(false);
            return true;
        }
    }
}
