/*
 * Popup operation for the rating prompt that RateUsOperation shows on android. It keeps the
 * trigger it is started with, hands it to the controller, and completes as Cancel on the back key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Features.RateUs.UI
{
    public class HavingFunRateUsPopupOperation : PopupOperation<HavingFunRateUsPopupController, HavingFunRateUsPopup, RateUsResult>
    {
        private readonly Trigger _trigger;
        public HavingFunRateUsPopupOperation(Trigger trigger, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _trigger = trigger;
        }

        protected override void InitControllerAndView(out HavingFunRateUsPopupController controller, out HavingFunRateUsPopup view)
        {
            // The base call creates the controller and view, so the trigger can be passed only
            // after it returns.
            base.InitControllerAndView(out controller, out view);
            
            controller.SetTrigger(_trigger);
        }

        public override bool HandleBackKey()
        {
            Complete(RateUsResult.Cancel);
            return true;
        }
    }
}
