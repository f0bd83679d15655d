/*
 * Info popup operation with no result value. The back key completes it at most once and is always
 * reported as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.XmasMagic.Services;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicInfoOperation : PopupOperation<XmasMagicInfoController, XmasMagicInfoView, VoidType>
    {
        public XmasMagicInfoOperation(IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            
        }

        public override bool HandleBackKey()
        {
            // The IsCompleted check stops a back press after closing from completing the operation
            // a second time.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
