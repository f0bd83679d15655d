/*
 * Controls the war end popup and reports its lifecycle to client events. Displayed is sent when
 * the controller is built. A click on the close button sends Click and completes the operation.
 * Closed is sent as the controller stops.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.War.ClientEvents;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarEndController : OperationControllerBase<WarEndOperation, WarEndView>
    {
        private readonly IWarClientEvents _featureClientEvents;

        public WarEndController(WarEndView view, WarEndOperation operation, IWarClientEvents featureClientEvents)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            // This is sent in the constructor, so Displayed is reported as soon as the controller
            // is created.
            _featureClientEvents.PopupEvent(WarPopupName.End, WarPopupEventValue.Displayed);

            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
        }

        private Task CloseClicked()
        {
            _featureClientEvents.PopupEvent(WarPopupName.End, WarPopupEventValue.Click);
            Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }

        protected override void OnStop()
        {
            // Closed is sent before the base stop runs.
            _featureClientEvents.PopupEvent(WarPopupName.End, WarPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
