/*
 * Popup operation for the main app promotion that holds the trigger that opened it. After the base
 * creates the controller and view, it hands the trigger to the controller. The back key closes the
 * popup with a Cancel result and reports the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Features.MainAppPromotion.UI
{
    internal class MainAppPromotionPopupOperation : PopupOperation<MainAppPromotionPopupController, MainAppPromotionPopup, MainAppPromotionResult>
    {
        private readonly Trigger _trigger;

        public MainAppPromotionPopupOperation(Trigger trigger, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _trigger = trigger;
        }

        protected override void InitControllerAndView(out MainAppPromotionPopupController controller, out MainAppPromotionPopup view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetTrigger(_trigger);
        }

        public override bool HandleBackKey()
        {
            Complete(MainAppPromotionResult.Cancel);
            return true;
        }
    }
}
