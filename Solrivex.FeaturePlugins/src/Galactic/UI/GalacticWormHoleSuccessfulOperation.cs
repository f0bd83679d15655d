/*
 * Popup operation for the success popup, completing with no result value; unlike the prize
 * operation, the back key closes it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticWormHoleSuccessfulOperation : PopupOperation<GalacticWormHoleSuccessfulController, GalacticWormHoleSuccessfulView, VoidType>
    {
        public GalacticWormHoleSuccessfulOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The IsCompleted check stops a repeated back press from completing an operation
            // twice; the key is reported as handled either way.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
