/*
 * Runs the War new-round popup. Either the OK button or the manager's EndFeature event completes
 * the operation. Stopping then always awaits StartNextCycle before reporting Closed, so the next
 * round begins however the popup was dismissed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.War.BaseViews;
using Solrivex.FeaturePlugins.War.ClientEvents;
using Solrivex.FeaturePlugins.War.Services;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarNewRoundController : OperationControllerBase<WarNewRoundOperation, WarNewRoundView>
    {
        private readonly IWarClientEvents _featureClientEvents;
        private readonly IWarManager _featureManager;

        public WarNewRoundController(WarNewRoundView view, WarNewRoundOperation operation,
                                     IWarClientEvents featureClientEvents, IWarManager featureManager) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager      = featureManager;

            // Displayed is sent before either handler is attached.
            _featureClientEvents.PopupEvent(WarPopupName.NewRound, WarPopupEventValue.Displayed);

            this.SetupEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,                
                CloseClicked
            );

            // EndFeature returns void, so it is attached with SetupActionEventHandler rather than
            // the Task-based SetupEventHandler used for the button.
            this.SetupActionEventHandler(
                act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act,                
                EndFeature
            );
        }

        /// <summary>
        /// An ending feature closes the popup; OnStopAsync still starts the next cycle.
        /// </summary>
        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        private async Task CloseClicked()
        {                       
            // Click is reported before completion, and only for the button. An ending feature
            // closes the popup without a Click event.
            _featureClientEvents.PopupEvent(WarPopupName.NewRound, WarPopupEventValue.Click);
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// The next cycle starts on every close, including when the feature has ended, and the
        /// Closed event is sent only after StartNextCycle finishes.
        /// </summary>
        protected override async Task OnStopAsync()
        {
            // If StartNextCycle throws, the Closed event and base.OnStopAsync do not run, because
            // they follow this await.
            await _featureManager.StartNextCycle();
            _featureClientEvents.PopupEvent(WarPopupName.NewRound, WarPopupEventValue.Closed);

            await base.OnStopAsync();
        }
    }
}
