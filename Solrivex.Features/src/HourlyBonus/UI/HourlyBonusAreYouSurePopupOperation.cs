/*
 * Opens the are-you-sure popup as a child operation that yields true when the player confirms and
 * false on close or the back key. The bonus info is handed to the controller as soon as it is
 * created, before it initializes. Once the popup is shown, the paid game view's root animation is
 * stopped.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.HourlyBonus.UI
{
    public class HourlyBonusAreYouSurePopupOperation : PopupOperation<HourlyBonusAreYouSureController, HourlyBonusAreYouSureView, bool>
    {
        private readonly HourlyBonusPayedGameView _bonusPayedGameView;
        private readonly HourlyBonusInfoDTO _info;

        protected override bool ManualFogging => true;

        public HourlyBonusAreYouSurePopupOperation(HourlyBonusInfoDTO info, HourlyBonusPayedGameView bonusPayedGameView, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _info = info;
            _bonusPayedGameView = bonusPayedGameView;
        }

        protected override void OnShown()
        {
            base.OnShown();
            _bonusPayedGameView.Root_stop();
        }

        protected override void InitControllerAndView(out HourlyBonusAreYouSureController controller, out HourlyBonusAreYouSureView view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetInfo(_info);
        }

        public override bool HandleBackKey()
        {
            Complete(false);
            return true;
        }
    }
}
