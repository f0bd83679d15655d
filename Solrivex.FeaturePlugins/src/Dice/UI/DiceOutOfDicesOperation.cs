using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.Dice.BaseViews;

namespace Solrivex.FeaturePlugins.Dice.UI
{
    /// <summary>
    /// Popup operation for the out-of-dice view that returns a bool. It takes over animation and
    /// fogging and passes the back key to CloseClicked.
    /// </summary>
    public class DiceOutOfDicesOperation :
        PopupOperation<DiceOutOfDicesController, DicePopupsPOPopupViewBase, bool>
    {
        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public DiceOutOfDicesOperation(IOperationContext context, IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        { }

        public override bool HandleBackKey()
        {
            // Unlike the info popup, this has no IsCompleted check; it always returns true.
            Controller?.CloseClicked();

            return true;
        }
    }
}
