/*
 * Operation that hosts the goal-reached popup and yields no result value; the back key acts as a
 * plain close.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceChallengeGoalReachedPopupOperation : PopupOperation<FantasticRaceChallengeGoalReachedPopupController, FantasticRaceChallengeGoalReachedPopupView, VoidType>
    {
        /// <summary>
        /// ManualAnimation is true, and the controller plays the show animation itself through
        /// View.modes_show().
        /// </summary>
        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        public FantasticRaceChallengeGoalReachedPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// The IsCompleted check stops a back press after OK or close from completing a second
        /// time; returning true marks the key as handled either way.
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
