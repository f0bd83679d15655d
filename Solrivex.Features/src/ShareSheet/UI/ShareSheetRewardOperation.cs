/*
 * Popup operation that owns the friend-joined reward, passes it to its controller once that
 * controller is created, and treats the back key like the close button by reporting Closed and
 * completing with no value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.ShareSheet.ClientEvents;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.ShareSheet.UI
{
    public class ShareSheetRewardOperation : PopupOperation<ShareSheetRewardController, ShareSheetRewardView, VoidType>
    {
        private readonly CollectFriendJoinedGameRewardDTO _reward;

        private readonly IShareSheetClientEvents _shareSheetClientEvents;

        public ShareSheetRewardOperation(CollectFriendJoinedGameRewardDTO reward,
            IOperationContext context,
            IControllerFactory controllerFactory,
            IShareSheetClientEvents shareSheetClientEvents) : base(context, controllerFactory)
        {
            _reward = reward;
            _shareSheetClientEvents = shareSheetClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // base.OnCreated runs first, then the reward is handed over for the controller's
            // OnInitializeAsync to read.
            Controller.SetReward(_reward);
        }

        public override bool HandleBackKey()
        {
            _shareSheetClientEvents.RewardPopup(RewardPopupValue.Closed);
            Complete(VoidType.Value);
            // Returning true marks the back key as handled here.
            return true;
        }
    }
}
