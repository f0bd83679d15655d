/*
 * Opens the invite popup as an operation that returns no value. It carries the friend list and
 * reward info to the controller once the base class has created it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Solrivex.Common.Util;
using System.Collections.Generic;

namespace Solrivex.Features.InvitePopup.UI
{
    public class InvitePopupOperation : PopupOperation<InvitePopupController, InvitePopup, VoidType>, IBackHandler
    {
        private readonly List<InviteFriendsModel> _friends;
        private readonly InvitationRewardInfo _rewardInfo;

        public InvitePopupOperation(List<InviteFriendsModel> friends, InvitationRewardInfo rewardInfo, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            _friends = friends;
            _rewardInfo = rewardInfo;
        }

        protected override void InitControllerAndView(out InvitePopupController controller, out InvitePopup view)
        {
            base.InitControllerAndView(out controller, out view);
            // SetInfo runs as soon as the controller and view exist, so the controller's invite
            // helper holds this data.
            controller.SetInfo(_friends, _rewardInfo);
        }

        public override bool HandleBackKey()
        {
            // The back key closes the popup the same way as its close button, and returning true
            // marks the key as handled.
            Complete(VoidType.Value);
            return true;
        }
    }
}
