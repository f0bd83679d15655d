/*
 * Runs the congratulation popup shown when the current user newly becomes king of a machine. It
 * tracks Showed on start, and Clicked or Closed depending on the button pressed. Both buttons
 * complete the operation with no value. That resumes KingOfSlotController, which then stores the
 * new king.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Machines.KingOfSlot.ClientEvents;

namespace Solrivex.Machines.KingOfSlot
{
    public class YouAreKingOfSlotController : OperationControllerBase<YouAreKingOfSlotOperation, YouAreKingOfSlotView>
    {
        private readonly IAnalyticsService _analytics;

        public YouAreKingOfSlotController(YouAreKingOfSlotView view, YouAreKingOfSlotOperation operation, IAnalyticsService analytics)
            : base(view, operation)
        {
            _analytics = analytics;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Subscribed here and removed in OnStop, so a stopped popup no longer reacts to
            // clicks.
            View.topBtnClicked += OkClicked;
            View.CloseBtnClicked += CloseClicked;
        }

        protected override void OnStart()
        {
            base.OnStart();

            _analytics.TrackEvent(new ShowKingCongratsEvent(ShowKingCongratsValue.Showed));
        }

        private void OkClicked()
        {
            _analytics.TrackEvent(new ShowKingCongratsEvent(ShowKingCongratsValue.Clicked));
            // Completing closes the popup and lets the awaiting caller continue.
            Operation.Complete(VoidType.Value);
        }

        private void CloseClicked()
        {
            _analytics.TrackEvent(new ShowKingCongratsEvent(ShowKingCongratsValue.Closed));
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            base.OnStop();

            View.topBtnClicked -= OkClicked;
            View.CloseBtnClicked -= CloseClicked;
        }
    }
}
