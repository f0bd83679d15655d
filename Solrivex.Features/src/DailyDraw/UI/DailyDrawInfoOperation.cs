/*
 * Popup operation for the daily draw info screen that completes with no result value.
 */
namespace Solrivex.Features.DailyDraw.UI
{
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;

    public class DailyDrawInfoOperation : PopupOperation<DailyDrawInfoController, DailyDrawInfoView, VoidType>
    {
        public DailyDrawInfoOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // Back completes the popup the same way the close button does, and returning true
            // marks the key as handled.
            Complete(VoidType.Value);
            return true;
        }
    }
}
