/*
 * Controls the info popup and finishes its operation in one of two ways. One is a close click,
 * which is reported as Click. The other is a manager progress update that finds the state gone or
 * the timer expired. Displayed is reported on construction, and Closed is reported in OnStop
 * before the base stop runs.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Banners.Services;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWins.Services;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsInfoController : OperationControllerBase<WheelOfWinsInfoOperation, WheelOfWinsInfoView>
    {
        private readonly IWheelOfWinsClientEvents _featureClientEvents;
        private readonly IWheelOfWinsManager _featureManager;

        public WheelOfWinsInfoController(
            WheelOfWinsInfoView view,
            WheelOfWinsInfoOperation operation,
            IWheelOfWinsClientEvents featureClientEvents,
            IWheelOfWinsManager featureManager)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            // Each handler is registered with both its subscribe and unsubscribe delegates.
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseClicked);
            SetupEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, OnFeatureUpdated);
            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.Info, WheelOfWinsPopupEventValue.Displayed);
        }

        private async Task OnFeatureUpdated()
        {
            // A progress update with time still left and a state present leaves the popup open.
            if (_featureManager.State == null || _featureManager.TimeToEnd.TotalSeconds <= 0)
                Operation.Complete(VoidType.Value);
        }
        
        protected override void OnStop()
	    {
		    _featureClientEvents.PopupEvent(WheelOfWinsPopupName.Info, WheelOfWinsPopupEventValue.Closed);
		    base.OnStop();
	    }

        private async Task OnCloseClicked()
        {
			// The click event is sent before Complete, so it is reported ahead of the Closed event
			// from OnStop.
			_featureClientEvents.PopupEvent(WheelOfWinsPopupName.Info, WheelOfWinsPopupEventValue.Click);
			Operation.Complete(VoidType.Value);
        }
    }
}
