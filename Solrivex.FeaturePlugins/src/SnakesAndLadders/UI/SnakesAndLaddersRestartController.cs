/*
 * Runs the restart popup. The close and OK buttons both log a click and complete the operation,
 * the operation also completes when the feature ends, and OnStop logs that the popup closed.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    public class SnakesAndLaddersRestartController: OperationControllerBase<SnakesAndLaddersRestartOperation, SnakesAndLaddersRestartView>
    {
        private readonly ISnakesAndLaddersClientEvents _featureClientEvents;
        private readonly ISnakesAndLaddersManager _featureManager;

        public SnakesAndLaddersRestartController(SnakesAndLaddersRestartView view, SnakesAndLaddersRestartOperation operation, ISnakesAndLaddersClientEvents featureClientEvents, ISnakesAndLaddersManager featureManager) 
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;

            _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.Restart, SnakesAndLaddersPopupEventValue.Displayed);
            
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked, false);
            // Both buttons share one handler, so OK and close behave the same.
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked, false);

            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
        }

        /// <summary>
        /// Completes without logging a click, unlike the button path.
        /// </summary>
        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        private async Task CloseClicked()
        {
            _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.Restart, SnakesAndLaddersPopupEventValue.Click);
            // Completing the operation leads to OnStop, which logs the close event after this
            // click event.
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.Restart, SnakesAndLaddersPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
