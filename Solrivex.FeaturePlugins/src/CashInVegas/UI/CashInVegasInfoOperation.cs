/*
 * Popup operation for the info screen that yields no value; the back key closes it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasInfoOperation : PopupOperation<CashInVegasInfoController, CashInVegasInfoView, VoidType>
    {
        public CashInVegasInfoOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The IsCompleted check keeps a second back press from completing it twice, and true
            // is returned either way.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
