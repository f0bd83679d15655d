/*
 * Controller for the maintenance popup. Both OK and close complete the operation, which lets
 * HandleMaintenance in SafeLoginOperation check the flag and run the login again. Handlers are
 * attached in OnInitialize and removed in OnStop.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Login.UI
{
    public class MaintenanceController : OperationControllerBase<MaintenanceOperation, MaintenanceView>
    {
        public MaintenanceController(MaintenanceView view, MaintenanceOperation operation)
            : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            View.OkBtnClicked += OnTryAgain;
            View.CloseBtnClicked += OnTryAgain;
        }

        protected override void OnStop()
        {
            View.OkBtnClicked -= OnTryAgain;
            View.CloseBtnClicked -= OnTryAgain;
        }

        private void OnTryAgain()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
