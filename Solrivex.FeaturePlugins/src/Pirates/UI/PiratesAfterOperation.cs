/*
 * Popup operation for the Pirates after popup that yields no result value; its back key handler
 * returns true whether or not the view is blocking events.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    public class PiratesAfterOperation : PopupOperation<PiratesAfterController, PiratesAfterView, VoidType>
    {
        public PiratesAfterOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory) { }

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
