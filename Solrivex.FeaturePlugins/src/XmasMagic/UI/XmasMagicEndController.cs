/*
 * Controls the end popup and reports its lifecycle to client events. Displayed is sent on
 * initialize and Click when the close button is pressed, which also completes the operation.
 * Closed is sent in OnStop, however the popup ended.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicEndController : OperationControllerBase<XmasMagicEndOperation, XmasMagicEndView>
    {
        private readonly IXmasMagicClientEvents _featureClientEvents;
        public XmasMagicEndController(XmasMagicEndView view, XmasMagicEndOperation operation,
            IXmasMagicClientEvents featureClientEvents) :
            base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _featureClientEvents.PopupEvent(XmasMagicPopupName.End, XmasMagicPopupEventValue.Displayed);

            SetupEventHandler(
                h => View.closeBtnClicked += h,
                h => View.closeBtnClicked -= h,
                CloseClicked
            );

            View.Modes_show();
        }
        
        private async Task CloseClicked()
        {
            _featureClientEvents.PopupEvent(XmasMagicPopupName.End, XmasMagicPopupEventValue.Click);
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Runs on stop whatever closed the popup, so Closed is reported once per stop and not only
        /// after a button press.
        /// </summary>
        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(XmasMagicPopupName.End, XmasMagicPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
