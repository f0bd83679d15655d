/*
 * Runs the info popup. The Displayed event and both handlers are set up in OnInitialize. A close
 * click or the manager's EndFeature event completes the operation, and OnStop logs Closed. The
 * back key, handled in GalacticInfoOperation, completes the same operation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.Social;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.FeaturePlugins.Galactic.Services;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticInfoController : OperationControllerBase<GalacticInfoOperation, GalacticInfoView>
    {
        private readonly IGalacticManager _featureManager;
        private readonly IGalacticClientEvents _featureClientEvents;

        public GalacticInfoController(GalacticInfoView view, GalacticInfoOperation operation,
            IGalacticManager featureManager, IGalacticClientEvents featureClientEvents)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        /// <summary>
        /// Handlers and the Displayed event are set up at initialization, not construction.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            _featureClientEvents.PopupEvent(GalacticPopupName.Info, GalacticPopupEventValue.Displayed);

            SetupActionEventHandler(act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act, CloseClicked);

            // Feature end closes the popup too.
            SetupActionEventHandler(act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act, EndFeature);
        }

        /// <summary>
        /// Completes the popup from feature end; this is the same completion as a close click.
        /// </summary>
        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Logs Closed once the controller stops, whether the popup was closed by the button,
        /// feature end or the back key.
        /// </summary>
        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(GalacticPopupName.Info, GalacticPopupEventValue.Closed);

            base.OnStop();
        }
    }
}
