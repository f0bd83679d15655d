/*
 * Controller for the info popup. It routes both the close button and the OK button to one handler
 * that completes the operation with no value, so either button dismisses the popup in the same
 * way.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;


namespace Solrivex.Features.MegaBonusV2.Popups.InfoPopup
{
    public class InfoPopupController : OperationControllerBase<ShowInfoPopupOperation, InfoPopupView>
    {
        #region Constructors

        public InfoPopupController(InfoPopupView view, ShowInfoPopupOperation operation)
            : base(view, operation)
        {
        }

        #endregion

        #region Initialization

        protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupActionEventHandler(
                act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act,
                OnCloseBtnClicked);
			
			// OK reuses the close handler, so the two buttons do not differ in outcome.
			SetupActionEventHandler(
                act => View.OkBtnClicked += act,
                act => View.OkBtnClicked -= act,
                OnCloseBtnClicked);
		}

        private void OnCloseBtnClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        #endregion
    }
}
