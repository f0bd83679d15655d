/*
 * Shows the event's end popup. The back key and the close button both complete the operation, each
 * at most once. The controller reports Displayed and plays "show" on init, and reports Click
 * before completing on close. It reports Closed when it stops.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Solrivex.FeaturePlugins.Pirates.ClientEvents;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    /// <summary>
    /// Announces the end of the event; close ends it.
    /// </summary>
    public class PiratesEndOperation : PopupOperation<PiratesEndController, PiratesEndView, VoidType>
    {
        public PiratesEndOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The guard keeps a repeated back press from completing twice; returning true marks
            // the key as handled.
            if (!IsCompleted)
                Complete(VoidType.Value);
            return true;
        }
    }

    public class PiratesEndView : RedBeardTreasurePopupsEndPopupViewBase
    {
        public PiratesEndView(Node root) : base(root)
        {
        }
    }

    public class PiratesEndController : OperationControllerBase<PiratesEndOperation, PiratesEndView>
    {
        private readonly IPiratesClientEvents _featureClientEvents;

        public PiratesEndController(PiratesEndView view, PiratesEndOperation operation, IPiratesClientEvents featureClientEvents)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _featureClientEvents.PopupEvent(PiratesPopupName.End, PiratesPopupEventValue.Displayed);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            View.Modes.SendEvent("show");
        }

        /// <summary>
        /// The handler returns a completed Task because SetupEventHandler takes an async handler.
        /// </summary>
        private Task Close()
        {
            _featureClientEvents.PopupEvent(PiratesPopupName.End, PiratesPopupEventValue.Click);
            // The guard is needed because the back key may already have completed the operation.
            if (!Operation.IsCompleted)
                Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }

        protected override void OnStop()
        {
            // Reported on stop, after any Click, whether the popup ended by the button or by the
            // back key.
            _featureClientEvents.PopupEvent(PiratesPopupName.End, PiratesPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
