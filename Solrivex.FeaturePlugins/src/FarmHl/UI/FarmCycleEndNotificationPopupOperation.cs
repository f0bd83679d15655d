/*
 * Popup operation for the farm cycle-end notification that completes with no value. On the back
 * key it goes through the controller's close handler, which reports the close, unless the
 * operation has already completed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.FarmHl.BaseViews;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public class FarmCycleEndNotificationPopupOperation : PopupOperation<FarmCycleEndNotificationPopupController, FarmHLPopupsLastPopupsViewBase, VoidType>
    {
        public FarmCycleEndNotificationPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The back key is consumed whether or not the operation has completed.
            if (!IsCompleted) Controller.OnCloseBtnClicked();
            return true;
        }
    }
}
