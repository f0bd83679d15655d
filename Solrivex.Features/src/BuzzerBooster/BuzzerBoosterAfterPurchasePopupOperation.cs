using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.BuzzerBooster.UI;
using Solrivex.Network.Api.Payment.Dto;
using JetBrains.Annotations;

namespace Solrivex.Features.BuzzerBooster
{
    [UsedImplicitly]
    public class BuzzerBoosterAfterPurchasePopupOperation : PopupOperation<BuzzerBoosterAfterPurchasePopupController, BuzzerBoosterAfterPurchasePopupView, VoidType>
    {
        private bool _handleBackPressed;

        public FinishedPurchaseDTO FinishedPurchase { get; }

        public BuzzerBoosterAfterPurchasePopupOperation(FinishedPurchaseDTO finishedPurchase, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            FinishedPurchase = finishedPurchase;
        }

        public override bool HandleBackKey()
        {
            // We should ignore back button if handling it more that one time (if touch input handled the back button event and animation is being played) 
            if (!IsCompleted && !_handleBackPressed)
            {
                _handleBackPressed = true;
                Controller.OnCloseBtnClicked();
            }

            return true;
        }
    }
}
