using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;

namespace Solrivex.FeaturePlugins.Dice.UI
{
    /// <summary>
    /// The dice board; other activity waits while it is open.
    /// </summary>
    [SuspendAll]
    public class DicePopupOperation : PopupOperation<DicePopupController, DicePopupView, VoidType>
    {
        public DicePopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Back closes the board unless a roll is being played; the key is always handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller?.CloseClicked();
            return true;
        }
    }
}
