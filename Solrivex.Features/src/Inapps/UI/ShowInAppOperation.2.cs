/*
 * Popup operation with an Ok/Cancel result that shows an in-app view already built by the caller,
 * instead of creating a new one.
 */
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.UI
{
    public class ShowInAppOperation: OkCancelPopupOperation<InAppController, InAppView>
    {
        private readonly InAppView _inAppView;
        private readonly InAppMessage _message;
        private readonly IControllerFactory _controllerFactory;
        public ShowInAppOperation(InAppView inAppView, InAppMessage message, 
            IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _inAppView = inAppView;
            _message = message;
            _controllerFactory = controllerFactory;
        }

        protected override void InitControllerAndView(out InAppController controller, out InAppView view)
        {
            view = _inAppView;
            // The message is handed to the controller right after it is created, because the
            // controller's async initialization reads the message's appearance type and Id.
            controller = _controllerFactory.CreateWithView<InAppController>(view, this);
            controller.SetInApp(_message);
        }
    }
}
