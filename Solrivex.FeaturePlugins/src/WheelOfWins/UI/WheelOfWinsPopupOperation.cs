/*
 * The main feature popup runs as an operation with no result value, marked SuspendAll.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    [SuspendAll]
    public class WheelOfWinsPopupOperation : PopupOperation<WheelOfWinsPopupController, WheelOfWinsPopupView,
        VoidType>
    {
        public WheelOfWinsPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(
            context, controllerFactory)
        {
        }

        /// <summary>
        /// The back key is always consumed. While BlockEvents is set it does nothing; otherwise the
        /// controller decides whether the popup closes.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
                return true;

            Controller.TryClosePopup();
            return true;
        }
    }
}
