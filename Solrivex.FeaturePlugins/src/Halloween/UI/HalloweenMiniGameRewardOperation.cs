/*
 * Carries the step result into the reward popup that the mini-game controller starts once every
 * pick is made. Its controller and view types come from the generic base.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenMiniGameRewardOperation : PopupOperation<HalloweenMiniGameRewardController, HalloweenMiniGameRewardView, VoidType>
    {
        public CashInVegasStepResultDTO StepResult { get; private set; }

        public HalloweenMiniGameRewardOperation(CashInVegasStepResultDTO stepResult, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            StepResult = stepResult;
        }

        /// <summary>
        /// Returns true whether or not View is blocking events.
        /// </summary>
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
