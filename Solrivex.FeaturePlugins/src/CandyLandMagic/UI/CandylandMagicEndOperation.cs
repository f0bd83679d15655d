/*
 * Shows the end popup and reports its lifecycle through client events: Displayed on initialize,
 * Click on either button and Closed on stop. The close and OK buttons both route to CloseClicked,
 * which completes the operation. The back key returns true without completing, so only the buttons
 * end the popup.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    public class CandylandMagicEndOperation : PopupOperation<
            CandylandMagicEndController, 
            CandylandMagicEndView, 
            VoidType>
    {
        public CandylandMagicEndOperation(IOperationContext context, IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            return true;
        }
    }

    public class CandylandMagicEndController : OperationControllerBase<CandylandMagicEndOperation, CandylandMagicEndView>
    {
        private readonly ICandylandMagicClientEvents _featureClientEvents;

        public CandylandMagicEndController(CandylandMagicEndView view, CandylandMagicEndOperation operation, ICandylandMagicClientEvents featureClientEvents) :
            base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            _featureClientEvents.PopupEvent(CandylandMagicPopupName.End, CandylandMagicPopupEventValue.Displayed);
            
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            // Uses the same handler as the close button, so either button sends one Click event
            // and completes the operation.
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);

            View.Modes_show();
        }

        private async Task CloseClicked()
        {
            // Click is sent before Complete, so it is recorded ahead of the Closed event that
            // OnStop sends.
            _featureClientEvents.PopupEvent(CandylandMagicPopupName.End, CandylandMagicPopupEventValue.Click);
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            // Sent before base.OnStop runs, so the Closed event is reported each time the
            // controller stops.
            _featureClientEvents.PopupEvent(CandylandMagicPopupName.End, CandylandMagicPopupEventValue.Closed);
            base.OnStop();
        }
    }

    public class CandylandMagicEndView : CandylandMagicPopupsPlayAgainViewBase
    {
        public CandylandMagicEndView(Node root) : base(root)
        {
        }
    }
}
