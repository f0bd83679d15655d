/*
 * Drives the rate-us popup. Each of its three buttons tracks a RateUsEvent with a matching value
 * and the trigger's description, then completes the operation. Rate completes with Rate, later
 * with Later, and close with Cancel. The initiator is always Trigger.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.RateUs.UI
{
    public class RateUsController : OperationControllerBase<RateUsOperation, RateUsPopup>
    {
        private readonly IAnalyticsService _analytics;
        /// <summary>
        /// Set through SetTrigger rather than the constructor. Every handler calls GetDescription
        /// on it, so SetTrigger must be called before any button is pressed.
        /// </summary>
        private Trigger _trigger;

        public RateUsController(RateUsPopup view, RateUsOperation operation, IAnalyticsService analytics)
            : base(view, operation)
        {
            _analytics = analytics;
        }

        protected override void OnInitialize()
        {
            View.RateUsBtnClicked += RateUsClicked;
            View.CloseBtnClicked += CloseClicked;
            View.RateLaterBtnClicked += RateLaterClicked;
        }

        private void RateUsClicked()
        {
            // The rate button maps to event value Processed and result Rate.
            _analytics.TrackEvent(new RateUsEvent(RateUsValue.Processed, RateUsInitiator.Trigger, _trigger.GetDescription()));
            Operation.Complete(RateUsResult.Rate);
        }

        private void RateLaterClicked()
        {
            _analytics.TrackEvent(new RateUsEvent(RateUsValue.Later, RateUsInitiator.Trigger, _trigger.GetDescription()));
            Operation.Complete(RateUsResult.Later);
        }

        private void CloseClicked()
        {
            // Closing is tracked as Closed but completes the operation with Cancel.
            _analytics.TrackEvent(new RateUsEvent(RateUsValue.Closed, RateUsInitiator.Trigger, _trigger.GetDescription()));
            Operation.Complete(RateUsResult.Cancel);
        }

        public void SetTrigger(Trigger trigger)
        {
            _trigger = trigger;
        }
    }
}
