/*
 * Popup operation for the start tutorial, with manual animation and fogging, whose back key closes
 * it through its controller.
 */
namespace Solrivex.FeaturePlugins.Dice.UI.Tutorial
{
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Dice.BaseViews;

    public class DiceStartTutorialOperation : PopupOperation<DiceStartTutorialController, DicePopupstutorialPopupViewBase, VoidType>
    {
        public DiceStartTutorialOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            // Once completed, back does nothing; if Controller is null the key is still reported
            // as handled.
            if (!this.IsCompleted)
            {
                this.Controller?.CloseClicked();
            }

            return true;
        }
    }
}
