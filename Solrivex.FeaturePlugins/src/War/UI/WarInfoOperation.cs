/*
 * Popup operation for the War info screen that yields no value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarInfoOperation : PopupOperation<WarInfoController, WarInfoView, VoidType>
    {
        public WarInfoOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context,
                                                                                                        controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // While the view blocks events, the back key is swallowed without closing the popup.
            // Otherwise it completes the popup. Both paths return true, so the key is always
            // consumed.
            if (View.BlockEvents)
            {
                return true;
            }

            Complete(VoidType.Value);
            return true;
        }
    }
}
