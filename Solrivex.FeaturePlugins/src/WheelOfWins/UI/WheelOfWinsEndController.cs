/*
 * Drives the end-of-promotion popup for the wheel by sending a popup analytics event at each step.
 * It sends Displayed when constructed and Closed when stopped. Pressing close sends Click and
 * completes the operation.
 */
namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    using System.Threading.Tasks;
    using Common.Controllers;
    using Common.Util;
    using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
    using Solrivex.FeaturePlugins.WheelOfWins.Services;

    public class
        WheelOfWinsEndController : OperationControllerBase<WheelOfWinsEndOperation,
                                                                      WheelOfWinsEndView>
    {
        private readonly IWheelOfWinsClientEvents _featureClientEvents;
        private readonly IWheelOfWinsManager _featureManager;

        public WheelOfWinsEndController(WheelOfWinsEndView view,
                                                   WheelOfWinsEndOperation operation,
                                                   IWheelOfWinsClientEvents featureClientEvents,
                                                   IWheelOfWinsManager featureManager)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;

            // Passes the matching unsubscribe delegate with the subscribe one, so the close-button
            // handler can be detached as well as attached.
            SetupEventHandler(act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                OnCloseClicked);

            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.End, WheelOfWinsPopupEventValue.Displayed);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.End, WheelOfWinsPopupEventValue.Closed);
            // The Closed event is sent before the base stop logic runs.
            base.OnStop();
        }

        private async Task OnCloseClicked()
        {
            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.End, WheelOfWinsPopupEventValue.Click);
            // The Click event is sent first, then the operation completes with VoidType.Value
            // because it carries no result.
            Operation.Complete(VoidType.Value);
        }
    }
}
