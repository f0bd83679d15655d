/*
 * Runs the King of Slot rules popup. It picks the standalone or social layout from the
 * authorization holder and tracks a Showed event on start. It then completes the operation from
 * whichever button is pressed. The top and close buttons both track Closed and complete with Ok.
 * The bottom button tracks Fconnect and completes with Fconnect, which the caller uses to start
 * the connect flow.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Machines.KingOfSlot.ClientEvents;

namespace Solrivex.Machines.KingOfSlot
{
    public class KingOfSlotRuleController : OperationControllerBase<KingOfSlotRuleOperation, KingOfSlotRuleView>
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAnalyticsService _analytics;

        public KingOfSlotRuleController(KingOfSlotRuleView view, KingOfSlotRuleOperation operation, IAuthorizationHolder authorizationHolder, IAnalyticsService analytics)
            : base(view, operation)
        {
            _authorizationHolder = authorizationHolder;
            _analytics = analytics;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Handlers attached here are removed in OnStop, so a stopped popup no longer reacts to
            // clicks.
            View.topBtnClicked += OkClicked;
            View.bottomBtnClicked += FconnectClicked;
            View.CloseBtnClicked += CloseClicked;

            // Only the standalone layout adds a second button labelled FCONNECT; the social layout
            // has one button.
            if (_authorizationHolder.IsStandAlone)
            {
                View.SetStadaloneMode();
            }
            else
            {
                View.SetSocialMode();
            }
        }

        private void FconnectClicked()
        {
            _analytics.TrackEvent(new ShowKingRuleEvent(ShowKingRuleValue.Fconnect));
            Operation.Complete(KingOfSlotRuleResult.Fconnect);
        }

        private void CloseClicked()
        {
            _analytics.TrackEvent(new ShowKingRuleEvent(ShowKingRuleValue.Closed));
            Operation.Complete(KingOfSlotRuleResult.Ok);
        }

        private void OkClicked()
        {
            _analytics.TrackEvent(new ShowKingRuleEvent(ShowKingRuleValue.Closed));
            Operation.Complete(KingOfSlotRuleResult.Ok);
        }

        protected override void OnStart()
        {
            base.OnStart();

            _analytics.TrackEvent(new ShowKingRuleEvent(ShowKingRuleValue.Showed));
        }

        protected override void OnStop()
        {
            base.OnStop();

            View.topBtnClicked -= OkClicked;
            View.bottomBtnClicked -= FconnectClicked;
            View.CloseBtnClicked -= CloseClicked;
        }
    }
}
