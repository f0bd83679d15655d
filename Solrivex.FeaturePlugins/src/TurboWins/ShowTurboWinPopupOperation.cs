/*
 * Popup operation for the turbo win info popup with no result value; back completes it if it is
 * still open, and every back press is reported handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.TurboWins
{
	public class ShowTurboWinPopupOperation : PopupOperation<InfoPopupController, TurboInfoViewBase, VoidType>
	{
        public ShowTurboWinPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }
        
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
