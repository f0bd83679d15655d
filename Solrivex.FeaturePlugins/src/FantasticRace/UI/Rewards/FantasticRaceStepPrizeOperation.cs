using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Fanrace.Dto;

namespace Solrivex.FeaturePlugins.FantasticRace.UI.Rewards
{
    /// <summary>
    /// Shows the prize of a race step; the controller reads the step's rewards from StepResult.
    /// </summary>
    public class FantasticRaceStepPrizeOperation : PopupOperation<FantasticRaceStepPrizeController, FantasticRaceStepPrizeView, VoidType>
    {
        public FantasticRaceStepPrizeOperation(FantasticRaceStepResultDTO stepResult, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            StepResult = stepResult;
        }

        public FantasticRaceStepResultDTO StepResult { get; }

        /// <summary>
        /// Back closes the popup once; later presses are swallowed.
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
