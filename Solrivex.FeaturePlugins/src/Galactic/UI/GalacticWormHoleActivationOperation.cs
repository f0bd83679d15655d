/*
 * Popup operation for worm-hole activation with no result value. The back key completes it once,
 * skipping Complete if it is already completed, and always returns true.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Network.Api.GalacticAdventure.Dto;
using Pulse;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticWormHoleActivationOperation : PopupOperation<GalacticWormHoleActivationController, GalacticWormHoleActivationView, VoidType>
    {
        public GalacticWormHoleActivationOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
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
