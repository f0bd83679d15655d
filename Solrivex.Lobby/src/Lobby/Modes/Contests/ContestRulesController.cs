/*
 * Runs the contest rules popup. On init it attaches the close button handler through add and
 * remove delegates and tracks a Displayed event. Closing completes the operation, and OnStop
 * tracks a Closed event.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Contest;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    public class ContestRulesController
        : OperationControllerBase<ContestRulesOperation, ContestRulesView>
    {
        private readonly IAnalyticsService _analyticsService;

        public ContestRulesController(ContestRulesView view, ContestRulesOperation operation, IAnalyticsService analyticsService)
            : base(view, operation)
        {
            _analyticsService = analyticsService;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler(
                act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act,
                CloseClicked);

            _analyticsService.TrackEvent(new ContestRulesEvent(ContestRulesValue.Displayed));
        }

        protected override void OnStop()
        {
            _analyticsService.TrackEvent(new ContestRulesEvent(ContestRulesValue.Closed));
        }

        private void CloseClicked()
        {
            // Completes with no value. The back key in ContestRulesOperation completes the popup
            // the same way.
            Operation.Complete(VoidType.Value);
        }
    }
}
