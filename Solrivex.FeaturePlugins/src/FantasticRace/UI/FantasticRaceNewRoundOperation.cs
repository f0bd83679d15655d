/*
 * Popup operation for the new-round popup. HandleBackKey consumes the back key without completing
 * it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceNewRoundOperation : PopupOperation<FantasticRaceNewRoundController, FantasticRaceNewRoundView, VoidType>
    {
        public FantasticRaceNewRoundOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // Both branches return true, and neither completes the operation.
            if (View.BlockEvents)
            {
                return true;
            }

            return true;
        }
    }
}
