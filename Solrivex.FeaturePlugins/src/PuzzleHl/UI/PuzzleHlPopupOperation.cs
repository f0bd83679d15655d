/*
 * Popup operation for the puzzle popup, marked SuspendAll and producing no result value; the back
 * key routes to the controller's close handler and counts as handled.
 */
namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    using Common.Controllers;
    using Common.Operations;
    using Common.Util;
    using Features.Common.ExecutionWrappers;

    [SuspendAll]
    public class PuzzleHlPopupOperation : PopupOperation<PuzzleHlPopupController, PuzzleHlPopupView, VoidType>
    {
        public PuzzleHlPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Controller.OnCloseClicked();
            return true;
        }
    }
}
