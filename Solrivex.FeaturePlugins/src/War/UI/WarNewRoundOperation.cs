/*
 * Popup operation for the new-round screen that yields no value. Its back-key handler returns true
 * in both branches, so the key is consumed and never completes the popup.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarNewRoundOperation : PopupOperation<WarNewRoundController, WarNewRoundView, VoidType>
    {
        public WarNewRoundOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context,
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
