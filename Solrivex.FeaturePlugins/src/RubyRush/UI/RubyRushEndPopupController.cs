/*
 * A modal end-of-feature popup with no result value. The controller reports displayed, click and
 * closed events and completes the operation only when the close button is pressed.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Solrivex.FeaturePlugins.RubyRush.ClientEvents;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    public class RubyRushEndPopupOperation : PopupOperation<
        RubyRushEndPopupController,
        RubyRushEndPopupView,
        VoidType>
    {
        public RubyRushEndPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        { }

        /// <summary>
        /// The back key is always reported as handled and never completes the operation, so the
        /// popup closes only through its close button.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
                return true;

            return true;
        }
    }

    public class RubyRushEndPopupController
        : OperationControllerBase<RubyRushEndPopupOperation, RubyRushEndPopupView>

    {
        private readonly IRubyRushClientEvents _featureClientEvents;

        public RubyRushEndPopupController(RubyRushEndPopupView view, RubyRushEndPopupOperation operation,
            IRubyRushClientEvents featureClientEvents)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            // "Displayed" is sent in the constructor, which comes before OnInitialize runs.
            _featureClientEvents.PopupEvent(RubyRushPopupName.End, RubyRushPopupEventValue.Displayed);

            // Links the view's close button to CloseClicked through paired subscribe and
            // unsubscribe delegates.
            SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked);
        }

        private async Task CloseClicked()
        {
            _featureClientEvents.PopupEvent(RubyRushPopupName.End, RubyRushPopupEventValue.Click);
            // Completing the operation ends the popup, and OnStop then reports "Closed" after the
            // "Click" event.
            Operation.Complete(VoidType.Value);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Puts the view into its show mode once base initialization has finished.
            View.Modes_show();
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(RubyRushPopupName.End, RubyRushPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
