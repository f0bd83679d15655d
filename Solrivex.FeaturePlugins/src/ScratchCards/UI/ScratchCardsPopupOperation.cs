namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
    using Common.Controllers;
    using Common.Operations;
    using Common.Util;
    using Features.Common.ExecutionWrappers;
#if OPERATION_LOGS_REQUIRED
    using Features.Common;
#endif

    [SuspendAll]
    public class ScratchCardsPopupOperation
        : PopupOperation<
            ScratchCardsPopupController,
            ScratchCardsPopupView,
            VoidType
        >
    {
        public ScratchCardsPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            Controller.CloseClicked();
            return true;
        }
    }
}
