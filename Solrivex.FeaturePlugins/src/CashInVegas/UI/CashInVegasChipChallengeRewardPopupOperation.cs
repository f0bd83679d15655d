/*
 * Carries the finished challenge and its reward to the reward popup controller, and completes with
 * VoidType, so the popup returns no value to whoever starts it.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.Controllers;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasChipChallengeRewardPopupOperation : PopupOperation<CashInVegasChipChallengeRewardPopupController, CashInVegasChipChallengeRewardPopupView, VoidType>
    {
        /// <summary>
        /// Supplies MapIndex and ChallengeStart for the controller's analytics events.
        /// </summary>
        public CashInVegasChipChallengeDTO Challenge { get; }

        /// <summary>
        /// RewardValue feeds the amount label, and RewardOptions may hold the chip type.
        /// </summary>
        public CashInVegasRewardDTO Reward { get; }

        public CashInVegasChipChallengeRewardPopupOperation(
            
            CashInVegasChipChallengeDTO challenge,
            CashInVegasRewardDTO reward,
            IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Challenge = challenge;
            Reward = reward;
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        /// <summary>
        /// Back acts like the collect button and consumes the key, as the start popup does.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller.CollectBtnClicked();
            return true;
        }
    }
}
