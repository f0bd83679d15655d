/*
 * Opens the profile popup in a chosen view mode, which the controller reads when it initializes
 * and starts. The back key closes edit mode through the edit child, or else closes an open info
 * tip, or else completes the popup. Finishing saves any pending profile change before the base
 * finish runs.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using System.Threading.Tasks;

namespace Solrivex.Features.Profile.UI
{
    public class ProfilePopupOperation: PopupOperation<ProfilePopupController, ProfilePopupView, FlowDescription>
    {
        public ProfileViewMode ViewMode { get; private set; }

        public ProfilePopupOperation(ProfileViewMode viewMode, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            ViewMode = viewMode;
        }

        /// <summary>
        /// Always returns true, so the back key is consumed in every mode. In edit mode the child's
        /// close is started without being awaited.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (Controller.CurrentMode == ProfileViewMode.EditProfile)
            {
                Controller.GetChild<ProfileEditController>().CloseClicked().ConfigureAwait(false);
                return true;
            }

            if (!View.TryCloseInfoTip())
            {
                Complete(null);
            }

            return true;
        }

        protected override async Task FinishExecution()
        {
            // The save is awaited first, so a pending celebrate-with-friends change is sent before
            // the base finish logic runs.
            await Controller.SaveUserProfile().ConfigureAwait(false);

            await base.FinishExecution().ConfigureAwait(false);
        }
    }
}
