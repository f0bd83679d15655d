/*
 * Info popup for the Pirates event: the operation owns the popup's lifetime and the controller
 * reports analytics and completes it. The close button, the back key and the manager's EndFeature
 * event all lead to completing the operation, each guarded by IsCompleted so a second trigger does
 * nothing. The controller reports Displayed when initialized, Click only for the close button, and
 * Closed from OnStop, which runs however the popup was ended.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Solrivex.FeaturePlugins.Pirates.ClientEvents;
using Solrivex.FeaturePlugins.Pirates.Services;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    /// <summary>
    /// The event's rules, opened by the main screen's info button; close or back ends it.
    /// </summary>
    public class PiratesInfoOperation : PopupOperation<PiratesInfoController, PiratesInfoView, VoidType>
    {
        public PiratesInfoOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The back key completes the operation directly, so no Click is reported for it;
            // returning true marks the key as handled.
            if (!IsCompleted)
                Complete(VoidType.Value);
            return true;
        }
    }

    public class PiratesInfoView : RedBeardTreasurePopupsInfoViewBase
    {
        public PiratesInfoView(Node root) : base(root)
        {
        }
    }

    /// <summary>
    /// The scene's page node has no transitions of its own, so only close is handled; the popup
    /// also closes when the event ends while it is open.
    /// </summary>
    public class PiratesInfoController : OperationControllerBase<PiratesInfoOperation, PiratesInfoView>
    {
        private readonly IPiratesClientEvents _featureClientEvents;
        private readonly IPiratesManager _featureManager;

        public PiratesInfoController(PiratesInfoView view, PiratesInfoOperation operation, IPiratesClientEvents featureClientEvents,
            IPiratesManager featureManager) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _featureClientEvents.PopupEvent(PiratesPopupName.Info, PiratesPopupEventValue.Displayed);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, Complete);
        }

        /// <summary>
        /// Returns a Task because SetupEventHandler is given task-returning handlers here, while
        /// SetupActionEventHandler takes plain actions.
        /// </summary>
        private Task Close()
        {
            _featureClientEvents.PopupEvent(PiratesPopupName.Info, PiratesPopupEventValue.Click);
            Complete();
            return Task.CompletedTask;
        }

        private void Complete()
        {
            // Needed because the close button and EndFeature can both fire; the operation is
            // completed at most once.
            if (!Operation.IsCompleted)
                Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(PiratesPopupName.Info, PiratesPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
