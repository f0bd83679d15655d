/*
 * Controls the disconnect confirmation popup: the confirm button completes the operation with true
 * and both the cancel and close buttons complete it with false. SettingsController.Logout_Clicked
 * reads that bool to decide whether to log out.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.View;

namespace Solrivex.Features.Settings
{
    public class SettingsFbDisconnectController : OperationControllerBase<SettingsFbDisconnectOperation, SettingsFbDisconnectView>
    {
        public SettingsFbDisconnectController(SettingsFbDisconnectView view, SettingsFbDisconnectOperation operation) : base(view, operation)
        {
        }

        /// <summary>
        /// Contains no await, so the subscriptions are made synchronously during initialization.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            View.CancelBtnClicked += CloseClicked;
            View.CloseBtnClicked += CloseClicked;
            View.ConfirmBtnClicked += ConfirmClicked;
        }

        /// <summary>
        /// Removes the same three subscriptions made in OnInitializeAsync.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            View.CancelBtnClicked -= CloseClicked;
            View.CloseBtnClicked -= CloseClicked;
            View.ConfirmBtnClicked -= ConfirmClicked;
        }

        private void CloseClicked()
        {
            Operation.Complete(false);
        }

        private void ConfirmClicked()
        {
            Operation.Complete(true);
        }
    }
}
