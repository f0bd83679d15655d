/*
 * Popup operation for the next-cycle popup with manual animation and fogging, producing no result
 * value; the back key goes to the controller's close handler.
 */
namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;

    /// <summary>
    /// Operation for PuzzleHl Next Cycle pop-up
    /// </summary>
    public class PuzzleHlNextCyclePopupOperation : PopupOperation<PuzzleHlNextCyclePopupController, PuzzleHlNextCyclePopupView, VoidType>
    {
        /// <inheritdoc />
        protected override bool ManualAnimation => true;

        /// <inheritdoc />
        protected override bool ManualFogging => true;

        public PuzzleHlNextCyclePopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Returning true marks the back key as handled; closing reuses the controller's guarded
        /// close path.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller.CloseClicked();
            return true;
        }
    }
}
