/*
 * Created through the controller factory by HighestWinPopupOperation around the view the resource
 * loader built. Completing the operation with no result is what closes the popup, the same step
 * the operation's back key takes.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;

namespace Solrivex.Features.HighestWin.UI
{
    /// <summary>
    /// Plays the popup's show mode and closes it on OK.
    /// </summary>
    public class HighestWinPopupController : OperationControllerBase<HighestWinPopupOperation, PopupsHighestWinHighestWinViewBase>
    {
        public HighestWinPopupController(PopupsHighestWinHighestWinViewBase view, HighestWinPopupOperation operation)
            : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, OkClicked);
            View.Modes_show();
        }

        private void OkClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
