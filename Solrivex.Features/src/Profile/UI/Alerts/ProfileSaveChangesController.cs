/*
 * Turns the save-changes popup's three buttons into a three-state result: confirm gives true,
 * cancel gives false and close gives null. The handlers are attached during async initialization.
 * OnStop removes them after the base stop has run.
 */
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI.Alerts
{
    public class ProfileSaveChangesController : OperationControllerBase<ProfileSaveChangesOperation, ProfileSaveChangesView>
    {
        public ProfileSaveChangesController(ProfileSaveChangesView view, ProfileSaveChangesOperation operation) : base(view, operation)
        {
        }

        /// <summary>
        /// Nothing is awaited here; the body only subscribes the handlers.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            View.CancelBtnClicked += CancelClicked;
            View.CloseBtnClicked += CloseClicked;
            View.ConfirmBtnClicked += ConfirmClicked;
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.CancelBtnClicked -= CancelClicked;
            View.CloseBtnClicked -= CloseClicked;
            View.ConfirmBtnClicked -= ConfirmClicked;
        }

        private void CancelClicked()
        {
            Operation.Complete(false);
        }
        
        private void CloseClicked()
        {
            // Null keeps dismissing the popup apart from an explicit cancel, which reports false.
            Operation.Complete(null);
        }
        private void ConfirmClicked()
        {
            Operation.Complete(true);
        }
    }
}
