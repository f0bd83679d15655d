/*
 * Info popup operation with no result. The back key closes it, completing only if it is not yet
 * completed so that a second press cannot complete it twice, and the key is always reported as
 * handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceInfoOperation : PopupOperation<FantasticRaceInfoController, FantasticRaceInfoView, VoidType>
    {
        public FantasticRaceInfoOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
