/*
 * Connects the popup view to its operation. A visit click or a close click each sends a
 * MainAppPromotionEvent with the trigger's description, then completes the operation with Visit or
 * Cancel. The popup operation calls SetTrigger right after the controller and view are created, so
 * clicks report the trigger that opened the popup.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking.Events;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MainAppPromotion.UI
{
    internal class MainAppPromotionPopupController : OperationControllerBase<MainAppPromotionPopupOperation, MainAppPromotionPopup>
    {
        private readonly IAnalyticsService _analytics;
        private Trigger _trigger;

        public MainAppPromotionPopupController(MainAppPromotionPopup view, MainAppPromotionPopupOperation operation, IAnalyticsService analytics) : base(view, operation)
        {
            _analytics = analytics;
        }

        protected override void OnInitialize()
        {
            View.VisitBtnClicked += VisitClicked;
            View.CloseBtnClicked += CloseClicked;
        }

        private void VisitClicked()
        {
            // A visit is reported as Processed with initiator Trigger, before the operation
            // completes.
            _analytics.TrackEvent(new MainAppPromotionEvent(MainAppPromotionValue.Processed, MainAppPromotionInitiator.Trigger, _trigger.GetDescription()));

            Operation.Complete(MainAppPromotionResult.Visit);
        }

        private void CloseClicked()
        {
            // A close is reported as Closed with the same initiator and trigger description.
            _analytics.TrackEvent(new MainAppPromotionEvent(MainAppPromotionValue.Closed, MainAppPromotionInitiator.Trigger, _trigger.GetDescription()));

            Operation.Complete(MainAppPromotionResult.Cancel);
        }

        public void SetTrigger(Trigger trigger)
        {
            _trigger = trigger;
        }
    }
}
