/*
 * Popup that shows a lotto draw result. It stores the reward and an optional payment option,
 * creates its controller and view through the factory, and passes both values to the controller.
 * After a free draw the payment option is null, and the back key is swallowed without closing.
 * After a paid draw, back completes the popup.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Levelup.Dto;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeLottoWinOperation : PopupOperation<LevelUpChallengeLottoWinController, LevelUpChallengeLottoWinView, VoidType>
    {
        private readonly LevelUpBonusResultDTO _reward;
        private readonly PaymentOptionDTO _paymentOption;

        public LevelUpChallengeLottoWinOperation(
            LevelUpBonusResultDTO reward
            , PaymentOptionDTO paymentOption
            , IOperationContext context
            , IControllerFactory controllerFactory)
          : base(context, controllerFactory)
        {
            _reward = reward;
            _paymentOption = paymentOption;
        }

        protected override void InitControllerAndView(out LevelUpChallengeLottoWinController controller
            , out LevelUpChallengeLottoWinView view)
        {
            controller = ControllerFactory.Create<LevelUpChallengeLottoWinController, LevelUpChallengeLottoWinView>(this);
            view = controller.View;
            controller.SetupReward(_reward, _paymentOption);
        }

        public override bool HandleBackKey()
        {
            if (_paymentOption != null)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
