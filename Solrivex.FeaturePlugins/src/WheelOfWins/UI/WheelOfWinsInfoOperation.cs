/*
 * A popup operation for the info view with no result value. The back key is always consumed, and
 * it closes the popup unless the view is blocking events.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsInfoOperation : PopupOperation<WheelOfWinsInfoController, WheelOfWinsInfoView, VoidType>
    {
        public WheelOfWinsInfoOperation(
            IOperationContext context,
            IControllerFactory controllerFactory) 
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // Returning true while blocked swallows the back key without closing.
            if (View.BlockEvents)
                return true;
            Complete(VoidType.Value);
            return true;
        }
    }
}
