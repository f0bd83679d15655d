/*
 * Drives the profile date support popup. The close and confirm buttons both complete the operation
 * with false. The support button tracks a Support edit-popup event and starts opening customer
 * support without completing the operation, so the popup stays up. Handlers are attached in async
 * initialization and removed in OnStop after the base stop.
 */
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Profile.ClientEvents;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI.Alerts
{
    public class ProfileSupportChangeDateController : OperationControllerBase<ProfileSupportChangeDateOperation, ProfileSupportChangeDateView>
    {
        private readonly ICustomerSupport _customerSupport;
        private readonly IProfileClientEvents _profileClientEvents;
        public ProfileSupportChangeDateController(ProfileSupportChangeDateView view, ProfileSupportChangeDateOperation operation, ICustomerSupport customerSupport, IProfileClientEvents profileClientEvents) : base(view, operation)
        {
            _customerSupport = customerSupport;
            _profileClientEvents = profileClientEvents;
        }

        protected override async Task OnInitializeAsync()
        {
            View.CloseBtnClicked += CloseClicked;
            // Confirm is bound to CloseClicked, so it reports the same false as close.
            View.ConfirmBtnClicked += CloseClicked;
            // The support button is the one bound to ConfirmClicked.
            View.SupportBtnClicked += ConfirmClicked;
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.CloseBtnClicked -= CloseClicked;
            View.ConfirmBtnClicked -= CloseClicked;
            View.SupportBtnClicked -= ConfirmClicked;
        }

        private void CloseClicked()
        {
            Operation.Complete(false);
        }
        
        private void ConfirmClicked()
        {
            // The event is tracked before support is opened, so it is recorded even if opening
            // fails.
            _profileClientEvents.TrackProfileEditPopup(ProfileEventValue.Support);
            // The Open task is not awaited, so the handler returns at once and leaves the
            // operation uncompleted.
            _customerSupport.Open().ConfigureAwait(false);
        }
    }
}
