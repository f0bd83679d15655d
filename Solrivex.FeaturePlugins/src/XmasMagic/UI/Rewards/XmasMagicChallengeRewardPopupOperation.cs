/*
 * Carries the challenge, its reward, an extra gift reward value and the parent popup controller
 * into the challenge reward popup. The operation's result is a double, which the controller sets
 * to the reward plus gift value on collect.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Controllers;
using Solrivex.Network.Api.XmasMagic.Dto;

namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
    public class XmasMagicChallengeRewardPopupOperation : PopupOperation<
        XmasMagicChallengeRewardPopupController, 
        XmasMagicChallengeRewardPopupView,
        double>
    {
        public CashInVegasChipChallengeDTO Challenge { get; }
        public XmasMagicRewardDTO Reward { get; }
        public double GiftRewardValue { get; }
        public XmasMagicPopupController ParentController { get; }

        public XmasMagicChallengeRewardPopupOperation(
            CashInVegasChipChallengeDTO challenge,
            XmasMagicRewardDTO reward,
            double giftRewardValue,
            XmasMagicPopupController parentController,
            IOperationContext context,
            IControllerFactory controllerFactory
        ) : base(context, controllerFactory)
        {
            Challenge = challenge;
            Reward = reward;
            GiftRewardValue = giftRewardValue;
            ParentController = parentController;
        }

        /// <summary>
        /// Every back key press is reported as handled; the controller completes the popup only
        /// through its collect button.
        /// </summary>
        public override bool HandleBackKey()
        {
            return true;
        }
    }
}
