/*
 * Popup operation with a nullable bool result. The back key completes it with null, as the close
 * button does, and reports the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Profile.UI.Alerts
{
    public class ProfileSaveChangesOperation : PopupOperation<ProfileSaveChangesController, ProfileSaveChangesView, bool?>
    {
        public ProfileSaveChangesOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(null);
            return true;
        }
    }
}
