/*
 * Shows the feature's info popup, which closes from three sources: the close button, the back key
 * and the manager's EndFeature event. Each of these paths completes the operation, so the popup
 * also closes when the manager signals the end of the feature. Displayed and Closed client events
 * bracket its life in OnInitialize and OnStop.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Solrivex.FeaturePlugins.CandylandMagic.Services;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    public class CandylandMagicInfoOperation : PopupOperation<
            CandylandMagicInfoController, 
            CandylandMagicInfoView, 
            VoidType>
    {
        public CandylandMagicInfoOperation(IOperationContext context, IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The check stops back from completing an operation that is already done, for example
            // after EndFeature fired; the method returns true either way.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }

    }

    public class CandylandMagicInfoController : OperationControllerBase<CandylandMagicInfoOperation, CandylandMagicInfoView>
    {
        private readonly ICandylandMagicManager _featureManager;
        private readonly ICandylandMagicClientEvents _featureClientEvents;

        public CandylandMagicInfoController(CandylandMagicInfoView view, CandylandMagicInfoOperation operation,
            ICandylandMagicManager featureManager, ICandylandMagicClientEvents featureClientEvents) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _featureClientEvents.PopupEvent(CandylandMagicPopupName.Info, CandylandMagicPopupEventValue.Displayed);
            
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            // The remove delegate is passed along with the add delegate, so the base controller
            // can detach this popup from the manager's event.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
            
            View.Modes_show();
        }

        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Completing here leads to OnStop, which sends the Closed event.
        /// </summary>
        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(CandylandMagicPopupName.Info, CandylandMagicPopupEventValue.Closed);
            base.OnStop();
        }

    }

    public class CandylandMagicInfoView : CandylandMagicPopupsInfoPopupViewBase
    {
        public CandylandMagicInfoView(Node root) : base(root)
        {
        }
    }

}
