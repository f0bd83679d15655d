/*
 * Operation for the reward popup; it carries the step results that the controller sums and yields
 * no result value.
 */
using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Fanrace.Dto;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceChallengeRewardPopupOperation : PopupOperation<FantasticRaceChallengeRewardPopupController, FantasticRaceChallengeRewardPopupView, VoidType>
    {
        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        /// <summary>
        /// Holds the list passed in by reference. The controller reads it on initialize and again
        /// on close, so changes made to the list between those points show up in the second sum.
        /// </summary>
        public List<FantasticRaceStepResultDTO> StepResults { get; private set; }

        public FantasticRaceChallengeRewardPopupOperation(List<FantasticRaceStepResultDTO> stepResults, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            StepResults = stepResults;
        }

        /// <summary>
        /// Completes at most once. Back closes the popup without the balance panel animation that
        /// CloseClicked plays, though the balance was already credited on initialize.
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
