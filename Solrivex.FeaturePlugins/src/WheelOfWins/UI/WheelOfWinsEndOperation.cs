/*
 * Popup operation for the end-of-promotion screen, completing without a result value.
 */
namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    using Common.Controllers;
    using Common.Operations;
    using Common.Util;

    public class
        WheelOfWinsEndOperation : PopupOperation<WheelOfWinsEndController, WheelOfWinsEndView, VoidType>
    {
        public WheelOfWinsEndOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// The back key is always consumed, but it closes the popup only while the view is not
        /// blocking events.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
            {
                return true;
            }

            Complete(VoidType.Value);
            return true;
        }
    }
}
