/*
 * Controller for the popup saying a turbo compensation was not collected; both close and OK
 * complete the operation with VoidType.Value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationTurboNotCollectedController : OperationControllerBase<CompensationTurboNotCollectedOperation,
        CompensationTurboNotCollectedView>
    {
        public CompensationTurboNotCollectedController(CompensationTurboNotCollectedView view,
            CompensationTurboNotCollectedOperation operation)
            : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            // Base setup runs before the button handlers are attached.
            base.OnInitialize();

            SetupActionEventHandler(act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act,
                Close_Clicked);

            // OK is wired to the same handler as close, so both buttons end the popup the same
            // way.
            SetupActionEventHandler(act => View.OkBtnClicked += act,
                act => View.OkBtnClicked -= act,
                Close_Clicked);
        }

        private void Close_Clicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
