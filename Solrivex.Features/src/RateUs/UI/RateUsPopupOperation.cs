/*
 * Popup operation for the store rating popup. It keeps the trigger given at start and passes it to
 * its controller once the controller has been created.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Features.RateUs.UI
{
    public class RateUsPopupOperation : PopupOperation<RateUsPopupController, RateUsPopup, RateUsResult>
    {
        private readonly Trigger _trigger;
        public RateUsPopupOperation(Trigger trigger, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _trigger = trigger;
        }

        protected override void InitControllerAndView(out RateUsPopupController controller, out RateUsPopup view)
        {
            base.InitControllerAndView(out controller, out view);
            
            controller.SetTrigger(_trigger);
        }

        public override bool HandleBackKey()
        {
            // The back key completes as Cancel directly, with no analytics event, and is always
            // reported as handled.
            Complete(RateUsResult.Cancel);
            return true;
        }
    }
}
