/*
 * Popup operation for the out-of-spades screen that yields a bool. The back key is consumed in
 * every branch and never completes it, so the back key never supplies that result.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarOutOfSpadesOperation : PopupOperation<WarOutOfSpadesController, WarOutOfSpadesView, bool>
    {
        public WarOutOfSpadesOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context,
                                                                                                        controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
            {
                return true;
            }
            else return true;
        }
    }
}
