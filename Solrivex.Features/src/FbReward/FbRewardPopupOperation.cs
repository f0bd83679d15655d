/*
 * Popup operation for the social reward popup that carries the bonus DTO it was created with. Once
 * the base has built the controller and view, it passes the controller the bonus and the loyalty
 * points from the "fconnect.loyaltyReward" property (default 45), so both are set before the
 * controller starts. The back key completes it.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.FbReward
{
    public class FbRewardPopupOperation : PopupOperation<FbRewardController, FbRewardView, VoidType>
    {
        private readonly SocialBonusInfoDTO _bonus;
        private readonly IClientProperties _clientProperties;

        public FbRewardPopupOperation(SocialBonusInfoDTO bonus, IOperationContext context, IControllerFactory controllerFactory, IClientProperties clientProperties) : base(context, controllerFactory)
        {
            _bonus = bonus;
            _clientProperties = clientProperties;
        }

        protected override void InitControllerAndView(out FbRewardController controller, out FbRewardView view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetBonus(_bonus, _clientProperties.Get("fconnect.loyaltyReward", 45));
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
