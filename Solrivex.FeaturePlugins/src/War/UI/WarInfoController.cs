/*
 * Runs the War info popup. The constructor wires the close button and the manager's progress
 * updates, then reports Displayed. The operation completes on a close click, or on a progress
 * update that finds the event over, and OnStop reports Closed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.War.BaseViews;
using Solrivex.FeaturePlugins.War.ClientEvents;
using Solrivex.FeaturePlugins.War.Services;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarInfoController : OperationControllerBase<WarInfoOperation, WarInfoView>
    {
        private readonly IWarClientEvents _featureClientEvents;
        private readonly IWarManager _featureManager;

        public WarInfoController(WarInfoView view, WarInfoOperation operation, IWarClientEvents featureClientEvents,
                                 IWarManager featureManager) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;

            this.SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                OnCloseClicked
            );
            
            // Progress updates are watched so the popup cannot outlive the event.
            this.SetupEventHandler(
                act => _featureManager.ProgressUpdate += act,
                act => _featureManager.ProgressUpdate -= act,
                OnFeatureUpdated
            );

            _featureClientEvents.PopupEvent(WarPopupName.Info, WarPopupEventValue.Displayed);
        }

        /// <summary>
        /// The popup closes itself once the state disappears or the timer reaches zero.
        /// </summary>
        private async Task OnFeatureUpdated()
        {
            // A null State completes the popup even if time remains, and a TimeToEnd of exactly
            // zero counts as over. A negative value does too.
            if (_featureManager.State == null || _featureManager.TimeToEnd.TotalSeconds <= 0)
            {
                Operation.Complete(VoidType.Value);
            }
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(WarPopupName.Info, WarPopupEventValue.Closed);
            base.OnStop();
        }

        /// <summary>
        /// Only the button path sends Click. The progress-update path completes silently, so its
        /// events go Displayed then Closed.
        /// </summary>
        private async Task OnCloseClicked()
        {
            _featureClientEvents.PopupEvent(WarPopupName.Info, WarPopupEventValue.Click);

            Operation.Complete(VoidType.Value);
        }

    }
}
