/*
 * Popup operation for the Valdaria info view, with manual animation and fogging. It handles the
 * back key itself.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaInfoOperation : PopupOperation<ValdariaInfoController,ValdariaInfoView,VoidType>
    {
        public ValdariaInfoOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {            
        }

        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            // While the view blocks events, the back key is consumed without closing the popup.
            // Otherwise the popup completes. Either way true is returned, so the key never passes
            // on.
            if (View.BlockEvents)
            {
                return true;            
            }
            Complete(VoidType.Value);
            return true;
        }        
    }
}
