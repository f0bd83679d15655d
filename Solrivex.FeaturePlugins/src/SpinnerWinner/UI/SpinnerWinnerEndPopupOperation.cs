/*
 * Shows the campaign end popup. The back key in the operation and the close button in the
 * controller both complete the operation, and each checks IsCompleted first, so a second press
 * does nothing.
 */
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    /// <summary>
    /// Announces that the campaign has ended; close ends it.
    /// </summary>
    public class SpinnerWinnerEndPopupOperation : PopupOperation<SpinnerWinnerEndPopupController, SpinnerWinnerEndPopupView, VoidType>
    {
        public SpinnerWinnerEndPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Returns true so the back key counts as handled, even when the operation has already
        /// completed.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
                Complete(VoidType.Value);
            return true;
        }
    }

    public class SpinnerWinnerEndPopupView : PopupsSweepstakesV2PopupsEndCrmViewBase
    {
        public SpinnerWinnerEndPopupView(Node root) : base(root)
        {
        }
    }

    public class SpinnerWinnerEndPopupController : OperationControllerBase<SpinnerWinnerEndPopupOperation, SpinnerWinnerEndPopupView>
    {
        public SpinnerWinnerEndPopupController(SpinnerWinnerEndPopupView view, SpinnerWinnerEndPopupOperation operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Close is the only button wired, and it completes with VoidType.Value just as the
            // back key does.
            SetupEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, Close);
            View.Modes_show();
        }

        private Task Close()
        {
            if (!Operation.IsCompleted)
                Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }
    }
}
