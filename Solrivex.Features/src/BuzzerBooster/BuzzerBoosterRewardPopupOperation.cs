using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.BuzzerBooster.UI;
using Solrivex.Network.Api.Slotsfeatures.Dto;
using JetBrains.Annotations;

namespace Solrivex.Features.BuzzerBooster
{
    [UsedImplicitly]
    public class BuzzerBoosterRewardPopupOperation : PopupOperation<BuzzerBoosterRewardPopupController, BuzzerBoosterRewardPopupView, VoidType>
    {
        private bool _handleBackPressed;
        public BuzzerBoosterCollectResultResponse CollectResult { get; }

        public BuzzerBoosterRewardPopupOperation(BuzzerBoosterCollectResultResponse collectResult,
            IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            CollectResult = collectResult;
        }
        
        public override bool HandleBackKey()
        {
            // We should ignore back button if handling it more that one time (if touch input handled the back button event and animation is being played) 
            if (!IsCompleted && !_handleBackPressed)
            {
                _handleBackPressed = true;
                Controller.OnCollectBtnClicked();
            }

            return true;
        }
    }
}
