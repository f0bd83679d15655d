/*
 * Operation for the start popup; it holds the challenge whose remaining time the controller shows
 * and yields no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Fanrace.Dto;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceChallengeStartPopupOperation : PopupOperation<FantasticRaceChallengeStartPopupController, FantasticRaceChallengeStartPopupView, VoidType>
    {
        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        /// <summary>
        /// Set once in the constructor and read every frame by the controller's timer.
        /// </summary>
        public WormHoleDTO Challenge { get; }

        public FantasticRaceChallengeStartPopupOperation(WormHoleDTO challenge, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Challenge = challenge;
        }

        /// <summary>
        /// The IsCompleted guard stops a back press after another close from completing twice; the
        /// key is always reported as handled.
        /// </summary>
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
