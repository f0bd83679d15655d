/*
 * Information popup with no result. It closes when the close button is pressed, when the back key
 * is pressed, or when the manager raises EndFeature, and it reports displayed and closed events.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Solrivex.FeaturePlugins.RubyRush.ClientEvents;
using Solrivex.FeaturePlugins.RubyRush.Services;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    public class RubyRushInfoPopupOperation
        : PopupOperation<RubyRushInfoPopupController, RubyRushInfoPopupView, VoidType>
    {
        public RubyRushInfoPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        { }

        public override bool HandleBackKey()
        {
            // The IsCompleted check keeps a repeated back key press from completing the operation
            // twice. The key is always reported as handled.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }

            return true;
        }
    }

    public class RubyRushInfoPopupController : OperationControllerBase<RubyRushInfoPopupOperation, RubyRushInfoPopupView>
    {
        private readonly IRubyRushManager _featureManager;
        private readonly IRubyRushClientEvents _featureClientEvents;

        public RubyRushInfoPopupController(
            RubyRushInfoPopupView view,
            RubyRushInfoPopupOperation operation,
            IRubyRushManager featureManager,
            IRubyRushClientEvents featureClientEvents)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // "Displayed" is sent during OnInitialize, and "Closed" is sent in OnStop.
            _featureClientEvents.PopupEvent(RubyRushPopupName.Info, RubyRushPopupEventValue.Displayed);

            SetupActionEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked);

            // If the feature ends while the popup is open, the manager's EndFeature event closes
            // it. The handler is given both subscribe and unsubscribe delegates.
            SetupActionEventHandler(
                act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act,
                EndFeature);
            // Show mode is entered after both handlers are wired.
            View.Modes_show();
        }

        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }


        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(RubyRushPopupName.Info, RubyRushPopupEventValue.Closed);

            base.OnStop();
        }
    }
}
