/*
 * End popup operation with no result value. Its back-key handler returns true in both branches and
 * never completes the operation itself.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicEndOperation : PopupOperation<XmasMagicEndController, XmasMagicEndView, VoidType>
    {
        public XmasMagicEndOperation(
            IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
            {
                return true;
            }

            return true;
        }
    }
}
