/*
 * Shows the Dice info popup as an operation paired with a controller. The operation takes over
 * animation and fogging and passes the back key to the controller. The controller completes the
 * operation when the close button is clicked or when the manager raises EndFeature. It reports
 * Displayed during initialize and Closed during stop. The show animation is started during
 * initialize, and the hide state transition is awaited only after the base async stop finishes.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.Services;

namespace Solrivex.FeaturePlugins.Dice.UI
{
    public class DiceInfoOperation :
        PopupOperation<DiceInfoController, DicePopupsinfoPopupViewBase, VoidType>
    {
        public DiceInfoOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context,
            controllerFactory)
        {
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            // The back key is forwarded only while the operation is still running; it returns true
            // in every case, so the key is consumed even when already completed or when no
            // controller exists.
            if (!IsCompleted)
            {
                Controller?.CloseClicked();
            }

            return true;
        }
    }

    public class DiceInfoController :
        OperationControllerBase<DiceInfoOperation, DicePopupsinfoPopupViewBase>
    {
        private readonly IDiceManager _featureManager;
        private readonly IDiceClientEvents _featureClientEvents;

        public DiceInfoController(
            DicePopupsinfoPopupViewBase view,
            DiceInfoOperation operation,
            IDiceManager featureManager,
            IDiceClientEvents featureClientEvents
        ) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(DicePopupName.Info, DicePopupEventValue.Displayed);

            // Each event is registered with both an add and a remove delegate, so the helper can
            // detach the handler as well as attach it.
            SetupActionEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked);
            // Closes the popup when the feature ends, so it does not stay open for a feature that
            // is no longer running.
            SetupActionEventHandler(
                act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act,
                EndFeature);

            View.Modes_popup_show();
        }

        /// <summary>
        /// Both close paths complete with VoidType.Value, so the caller cannot tell a user close
        /// from a feature end.
        /// </summary>
        private void EndFeature() => Operation.Complete(VoidType.Value);

        public void CloseClicked() => Operation.Complete(VoidType.Value);

        protected override void OnStop()
        {
            // Reported before base.OnStop, whereas the new-cycle popup reports Closed after its
            // base stop.
            _featureClientEvents.PopupEvent(DicePopupName.Info, DicePopupEventValue.Closed);

            base.OnStop();
        }

        protected override async System.Threading.Tasks.Task OnStopAsync()
        {
            await base.OnStopAsync().ConfigureAwait(false);
            // The hide transition is awaited after the base stop, so OnStopAsync returns only once
            // the popup has reached its hide state.
            await View.Modes.SendEventAndWait(View.PopupHideState, marshal: true).ConfigureAwait(false);
        }
    }
}
