/*
 * End-of-campaign popup for Plinko: the operation sends the back key to the controller's Close.
 * The controller reports Displayed on start and routes OK and close to the same Close, which
 * reports Closed and completes the operation once.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.BaseViews;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    /// <summary>
    /// Announces the end of the campaign; OK or close ends it.
    /// </summary>
    public class PlinkoEndOperation : PopupOperation<PlinkoEndController, PlinkoEndView, VoidType>
    {
        public PlinkoEndOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // If the controller is not created yet nothing closes, but the key is still reported
            // handled.
            Controller?.Close();
            return true;
        }
    }

    public class PlinkoEndView : PlinGoPopupsEndCrmViewBase
    {
        public PlinkoEndView(Node root) : base(root)
        {
        }
    }

    public class PlinkoEndController : OperationControllerBase<PlinkoEndOperation, PlinkoEndView>
    {
        private readonly IPlinkoClientEvents _plinkoClientEvents;

        public PlinkoEndController(PlinkoEndView view, PlinkoEndOperation operation, IPlinkoClientEvents plinkoClientEvents) : base(view, operation)
        {
            _plinkoClientEvents = plinkoClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _plinkoClientEvents.Popup(PlinkoPopup.EndCrm, PlinkoPopupValue.Displayed);
            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, Close);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            View.Modes_show();
        }

        public void Close()
        {
            // The back key, OK and close all end here; after the first completion the rest do
            // nothing.
            if (Operation.IsCompleted)
                return;
            _plinkoClientEvents.Popup(PlinkoPopup.EndCrm, PlinkoPopupValue.Closed);
            Operation.Complete(VoidType.Value);
        }
    }
}
