/*
 * Drives the wheel info popup. After base initialization it wires the view's close and OK buttons
 * to one handler, which completes the owning operation with the empty VoidType value and so ends
 * the popup.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.GWheels.InfoPopup
{
    public class GWheelsInfoPopupController :
        OperationControllerBase<GWheelsInfoPopupOperation, GWheelsInfoPopupView>
    {
        public GWheelsInfoPopupController(GWheelsInfoPopupView view, GWheelsInfoPopupOperation operation) : base(view,
            operation)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler(
                act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act,
                OnCloseBtnClicked);

            // OK reuses the close handler, so both buttons end the popup the same way.
            SetupActionEventHandler(
                act => View.OkBtnClicked += act,
                act => View.OkBtnClicked -= act,
                OnCloseBtnClicked);
        }

        private void OnCloseBtnClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
