/*
 * Holds the reward, tier index and benefit multiplier until the popup's controller exists. It
 * hands them over through SetReward right after the base creates the controller and view. Pressing
 * back completes the operation with VoidType, the same as closing, and reports the key as handled.
 */
namespace Solrivex.Features.FbInvitationReward.UI
{
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.Network.Api.Bonus.Dto;
    using Pulse.Scene;

    public class FbInvitationRewardOperation : PopupOperation<FbInvitationRewardController, FbInvitationRewardPopup, VoidType>
    {
        private readonly CollectFriendJoinedGameRewardDTO _reward;
        private readonly int _realTierIndex;
        private readonly double _benefit;

        public FbInvitationRewardOperation(CollectFriendJoinedGameRewardDTO reward, int realTierIndex, double benefit, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _reward = reward;
            _realTierIndex = realTierIndex;
            _benefit = benefit;
        }

        protected override void InitControllerAndView(out FbInvitationRewardController controller, out FbInvitationRewardPopup view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetReward(_reward, _realTierIndex, _benefit);
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
