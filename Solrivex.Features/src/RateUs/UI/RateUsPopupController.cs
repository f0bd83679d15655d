/*
 * Controller for the store rating popup, which RateUsOperation shows when the platform is not
 * android. On initialize it wires the rate and close buttons and shows the root mode. Each button
 * records a RateUs analytics event with the trigger's description and completes the operation as
 * Rate or Cancel. SetTrigger must run before any button press, and RateUsPopupOperation calls it
 * right after creating this controller.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.RateUs.UI
{
    public class RateUsPopupController : OperationControllerBase<RateUsPopupOperation, RateUsPopup>
    {
        private readonly IAnalyticsService _analytics;
        /// <summary>
        /// Set only through SetTrigger; both the rate and close handlers read it.
        /// </summary>
        private Trigger _trigger;

        public RateUsPopupController(RateUsPopup view, RateUsPopupOperation operation, IAnalyticsService analytics) : base(view, operation)
        {
            _analytics = analytics;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            SetupActionEventHandler(act => View.RateUsBtnClicked += act, act => View.RateUsBtnClicked -= act, RateUsClicked);
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked);
            
            View.RootModes_show();
        }

        private void RateUsClicked()
        {
            _analytics.TrackEvent(new RateUsEvent(RateUsValue.Processed, RateUsInitiator.Trigger, _trigger.GetDescription()));
            Operation.Complete(RateUsResult.Rate);
        }

        private void CloseClicked()
        {
            _analytics.TrackEvent(new RateUsEvent(RateUsValue.Closed, RateUsInitiator.Trigger, _trigger.GetDescription()));
            // RateUsOperation passes this Cancel on as its own result when the user declines the
            // store rating.
            Operation.Complete(RateUsResult.Cancel);
        }

        public void SetTrigger(Trigger trigger)
        {
            _trigger = trigger;
        }
    }
}
