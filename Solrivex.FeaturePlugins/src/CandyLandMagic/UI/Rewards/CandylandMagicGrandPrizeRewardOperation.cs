/*
 * Carries the grand-prize step result and the parent popup controller into the reward popup. The
 * controller reads Reward for the shown amount, the sharing id and the balance delta, and calls
 * ParentController to update the balance.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.CandyLandMagic.Dto;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Rewards
{
    public class CandylandMagicGrandPrizeRewardOperation : PopupOperation<CandylandMagicGrandPrizeRewardController, CandylandMagicGrandPrizeRewardView, VoidType>
    {
        public CandyLandMagicStepResultDTO Reward { get; }

        public CandylandMagicPopupController ParentController { get; }

        public CandylandMagicGrandPrizeRewardOperation(CandyLandMagicStepResultDTO rewardPar,
            CandylandMagicPopupController parentController,
            IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Reward = rewardPar;
            ParentController = parentController;
        }

        /// <summary>
        /// Returns true for every back-key press.
        /// </summary>
        public override bool HandleBackKey() => true;
    }
}
