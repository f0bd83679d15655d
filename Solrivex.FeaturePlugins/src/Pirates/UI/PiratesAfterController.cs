/*
 * Runs the popup shown by PiratesAfterOperation and reports its lifecycle to client events:
 * Displayed when constructed, Click when OK is pressed, Closed when the controller stops. The
 * operation completes either from the OK button or when the manager raises EndFeature, so the
 * popup also closes if the feature ends while it is open.
 */
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.Pirates.ClientEvents;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    public class PiratesAfterController : OperationControllerBase<PiratesAfterOperation, PiratesAfterView>
    {
        private readonly IPiratesClientEvents _featureClientEvents;
        private readonly IPiratesManager _featureManager;

        public PiratesAfterController(PiratesAfterView view, PiratesAfterOperation operation, IPiratesClientEvents featureClientEvents, IPiratesManager featureManager) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _featureClientEvents.PopupEvent(PiratesPopupName.After, PiratesPopupEventValue.Displayed);

            // Each handler is passed as a subscribe and unsubscribe pair, giving the base class
            // both a way to attach it and a way to detach it.
            SetupEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                CloseClicked
            );
            
            SetupActionEventHandler(
                act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act,
                EndFeature
            );
        }

        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        private async Task CloseClicked()
        {
            _featureClientEvents.PopupEvent(PiratesPopupName.After, PiratesPopupEventValue.Click);
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            // Reported before base.OnStop, whichever path completed the operation.
            _featureClientEvents.PopupEvent(PiratesPopupName.After, PiratesPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
