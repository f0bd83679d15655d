/*
 * Popup operation that creates the link reward controller and view, passes the sharing bonus to
 * the controller, and completes with no value on collect or on the back key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.LinkReward.UI
{
    public class LinkRewardPopupOperation : PopupOperation< LinkRewardController, LinkRewardPopup, VoidType >, IBackHandler
    {
        private readonly SharingBonusReward    _sharingBonus;

        public LinkRewardPopupOperation( SharingBonusReward sharingBonus, IOperationContext context, IControllerFactory controllerFactory )
            : base( context, controllerFactory )
        {
            _sharingBonus        = sharingBonus;
        }

        /// <summary>
        /// The controller reads the bonus in OnInitialize, so it has to receive the bonus right
        /// after it is created.
        /// </summary>
        protected override void InitControllerAndView( out LinkRewardController controller, out LinkRewardPopup view )
        {
            base.InitControllerAndView( out controller, out view );
            controller.SetSharingBonus( _sharingBonus );
        }

        /// <summary>
        /// Back closes the popup without the coin update that the collect button starts.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete( VoidType.Value );
            return true;
        }
    }
}
