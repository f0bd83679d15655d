/*
 * The operation for the confirmation popup returns a bool, where true means buy.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsSureOperation : PopupOperation<WheelOfWinsSureController, WheelOfWinsSureView, bool>
    {
        public WheelOfWinsSureOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context,
            controllerFactory)
        {
        }

        /// <summary>
        /// The back key is always consumed. It completes with false only when the operation is
        /// still open, the view exists and events are not blocked.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (IsCompleted || View == null || View.BlockEvents)
                return true;

            Complete(false);
            return true;
        }
    }
}
