/*
 * Carries what the workshop reward popup needs: the step whose first reward is shown and credited,
 * the map index that picks the factory art state, the step result used for sharing, and the parent
 * popup controller that receives the balance update.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.CandyLandMagic.Dto;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Rewards
{
    public class CandylandMagicWorkshopRewardOperation : PopupOperation<CandylandMagicWorkshopRewardController, CandylandMagicWorkshopRewardView, VoidType>
    {
        public CandyLandMagicStepDTO Step { get; }

        public int MapIndex { get; }
        public CandyLandMagicStepResultDTO StepResult { get; }

        public CandylandMagicPopupController ParentController { get; }

        public CandylandMagicWorkshopRewardOperation(CandyLandMagicStepDTO step,
            int mapIndex,
            CandyLandMagicStepResultDTO stepResult,
            CandylandMagicPopupController parentController,
            IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Step = step;
            MapIndex = mapIndex;
            StepResult = stepResult;
            ParentController = parentController;
        }

        /// <summary>
        /// Returns true for every back-key press.
        /// </summary>
        public override bool HandleBackKey() => true;
    }
}
