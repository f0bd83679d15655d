/*
 * Popup operation for the last reward. It carries the reward, the list of challenge rewards and
 * the gold flag as read-only values set in the constructor, for the controller to read.
 */
using System.Collections.Generic;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.RubyRush.Dto;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    public class RubyRushLastRewardPopupOperation :
        PopupOperation<RubyRushLastRewardPopupController, RubyRushLastRewardPopupView, VoidType>
    {
        public bool IsGoldReward { get; }
        public RubyRushRewardDTO Reward { get; }
        public List<ChallengeRubyRushRewardDTO> Rewards { get; }

        public RubyRushLastRewardPopupOperation(
            RubyRushRewardDTO reward, 
            List<ChallengeRubyRushRewardDTO> rewards,
            bool isGoldReward,
            IOperationContext context, 
            Common.Controllers.IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            IsGoldReward = isGoldReward;
            Reward = reward;
            Rewards = rewards;
        }

        public override bool HandleBackKey()
        {
            // Completes at most once, so repeated back presses are harmless. The key is always
            // reported as handled.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }

            return true;
        }
    }
}
