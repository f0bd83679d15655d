/*
 * Popup operation that pairs a ready-made in-app view with its message. It builds the controller
 * for that view and completes with Cancel on the back key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse.Scene;
using InAppResult = Solrivex.Features.Inapps.UI.InAppResult;

namespace Solrivex.Features.Inapps.UI
{
    public class ShowInAppOperation<TInAppView> : PopupOperation<InAppController<TInAppView>, TInAppView, InAppResult> where TInAppView : Node, IInAppView
    {
        private readonly TInAppView _inAppView;
        private readonly InAppMessageDTO _message;
        private readonly IControllerFactory _controllerFactory;

        public ShowInAppOperation(TInAppView inAppView, InAppMessageDTO message, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _inAppView = inAppView;
            _message = message;
            _controllerFactory = controllerFactory;
        }

        protected override void InitControllerAndView(out InAppController<TInAppView> controller, out TInAppView view)
        {
            view = _inAppView;
            // SetInApp must follow creation directly, because the controller's initialization
            // reads the message.
            controller = _controllerFactory.CreateWithView<InAppController<TInAppView>>(view, this);
            controller.SetInApp(_message);
        }

        public override bool HandleBackKey()
        {
            // Back is treated like the close button, and returning true reports the key as
            // handled.
            Complete(InAppResult.Cancel);
            return true;
        }
    }
}
