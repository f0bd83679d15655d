/*
 * Closes the advance win popup on its own: starting the controller begins a timed wait, and the
 * wait ends by completing the operation with null.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.GWheels.Popups.WheelWinPopups
{
    public class GWheelsShowAdvanceWinPopupController : OperationControllerBase<
        GWheelsShowAdvanceWinPopupOperation,
        GWheelsShowAdvanceWinPopupView>
    {
        public GWheelsShowAdvanceWinPopupController(GWheelsShowAdvanceWinPopupView view,
            GWheelsShowAdvanceWinPopupOperation operation) : base(view, operation)
        {
        }

        protected override void OnStart()
        {
            base.OnStart();
            // The call is not awaited, so OnStart returns at once while the timer runs.
            ClosePopupAfterDelay();
        }

        private async Task ClosePopupAfterDelay()
        {
            // The delay is 3000 milliseconds, so the popup stays up for three seconds unless the
            // back key closes it first.
            await Task.Delay(3000);
            Operation.Complete(null);
        }
    }
}
