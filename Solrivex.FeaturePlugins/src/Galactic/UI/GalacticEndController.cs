/*
 * Runs the end-of-event popup and reports its lifecycle to the feature's client events. The
 * constructor logs Displayed and binds the close button through SetupEventHandler, which gets
 * matching subscribe and unsubscribe lambdas. OnInitialize plays the view's show mode, a close
 * click logs Click and completes the operation, and OnStop logs Closed. A close by the button
 * therefore logs Displayed, Click and Closed in that order.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.Social;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.FeaturePlugins.Galactic.Services;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticEndController : OperationControllerBase<GalacticEndOperation, GalacticEndView>
    {
        private readonly IGalacticClientEvents _featureClientEvents;

        public GalacticEndController(GalacticEndView view, GalacticEndOperation operation,
            IGalacticClientEvents featureClientEvents)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            // Displayed is logged on construction, before initialization.
            _featureClientEvents.PopupEvent(GalacticPopupName.End, GalacticPopupEventValue.Displayed);

            SetupEventHandler(act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act, CloseClicked);
        }

        /// <summary>
        /// Contains no await, so the whole handler runs synchronously when the button fires.
        /// </summary>
        private async Task CloseClicked()
        {
            _featureClientEvents.PopupEvent(GalacticPopupName.End, GalacticPopupEventValue.Click);

            // Completing the operation stops the controller, which logs Closed in OnStop.
            Operation.Complete(VoidType.Value);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            View.Modes_show();
        }

        /// <summary>
        /// Closed is logged before base.OnStop runs, whatever completed the operation.
        /// </summary>
        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(GalacticPopupName.End, GalacticPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
