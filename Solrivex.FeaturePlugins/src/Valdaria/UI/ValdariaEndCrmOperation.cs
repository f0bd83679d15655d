/*
 * Hosts the end popup with no result value. The back key completes it unless the view is blocking
 * events, and returns true in both cases, so the key is consumed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaEndCrmOperation : PopupOperation<ValdariaEndCrmController, ValdariaEndCrmView, VoidType>
    {
        public ValdariaEndCrmOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
            {
                return true;
            }

            Complete(VoidType.Value);
            return true;
        }
    }
}
