/*
 * Drives the rating popup view. On initialize it subscribes to the rate and close buttons, and
 * each button tracks a RateUs analytics event tagged with the trigger's description and completes
 * the operation as Rate or Cancel. The owning operation must call SetTrigger before either button
 * is pressed, since both handlers read the stored trigger.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.RateUs.UI
{
    public class HavingFunRateUsPopupController : OperationControllerBase<HavingFunRateUsPopupOperation, HavingFunRateUsPopup>
    {
        private readonly IAnalyticsService _analytics;
        /// <summary>
        /// The constructor does not set this; HavingFunRateUsPopupOperation supplies it through
        /// SetTrigger once the base has created this controller.
        /// </summary>
        private Trigger _trigger;

        public HavingFunRateUsPopupController(HavingFunRateUsPopup view, HavingFunRateUsPopupOperation operation, IAnalyticsService analytics) : base(view, operation)
        {
            _analytics = analytics;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            SetupActionEventHandler(act => View.RateUsBtnClicked += act, act => View.RateUsBtnClicked -= act, RateUsClicked);
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked);
        }

        private void RateUsClicked()
        {
            // A rate tap is recorded as Processed with a Trigger initiator, and the operation's
            // result becomes Rate, which RateUsOperation passes on as its own result.
            _analytics.TrackEvent(new RateUsEvent(RateUsValue.Processed, RateUsInitiator.Trigger, _trigger.GetDescription()));
            Operation.Complete(RateUsResult.Rate);
        }

        private void CloseClicked()
        {
            _analytics.TrackEvent(new RateUsEvent(RateUsValue.Closed, RateUsInitiator.Trigger, _trigger.GetDescription()));
            Operation.Complete(RateUsResult.Cancel);
        }

        public void SetTrigger(Trigger trigger)
        {
            _trigger = trigger;
        }
    }
}
