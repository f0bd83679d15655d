/*
 * Controls the info popup. It reports Displayed on initialize and Closed on stop. It completes the
 * operation when the close button is pressed or when the feature manager raises EndFeature. Each
 * handler is registered with a matching add and remove lambda, so the base class can detach it
 * from the view or the manager.
 */
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.FeaturePlugins.XmasMagic.Services;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicInfoController : OperationControllerBase<XmasMagicInfoOperation, XmasMagicInfoView>
    {
        private readonly IXmasMagicManager _featureManager;
        private readonly IXmasMagicClientEvents _featureClientEvents;

        public XmasMagicInfoController(XmasMagicInfoView view, XmasMagicInfoOperation operation,
            IXmasMagicManager featureManager, IXmasMagicClientEvents featureClientEvents) :
            base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _featureClientEvents.PopupEvent(XmasMagicPopupName.Info, XmasMagicPopupEventValue.Displayed);

            SetupActionEventHandler(
                h => View.closeBtnClicked += h,
                h => View.closeBtnClicked -= h,
                CloseClicked
            );

            // Listening to the manager lets the popup close itself if the feature ends while it is
            // open.
            SetupActionEventHandler(
                h => _featureManager.EndFeature += h,
                h => _featureManager.EndFeature -= h,
                EndFeature
                );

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

        /// <summary>
        /// Closed is reported here, not in the two handlers, so it is logged for both ways of
        /// closing.
        /// </summary>
        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(XmasMagicPopupName.Info, XmasMagicPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
