/*
 * Drives the competition info popup: initialization reports the popup as displayed and wires the
 * close and play-now buttons. Either button completes the operation with no result and then
 * reports which button was pressed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.Competitions.BaseViews;
using Solrivex.Features.Competitions.ClientEvents;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionInfoController : OperationControllerBase<CompetitionInfoOperation, CompetitionInfoView>
    {
        private readonly ICompetitionClientEvents _competitionClientEvents;
        
        public CompetitionInfoController(CompetitionInfoView view, CompetitionInfoOperation operation, ICompetitionClientEvents competitionClientEvents)
            : base(view, operation)
        {
            _competitionClientEvents = competitionClientEvents;
        }

        protected override void OnInitialize()
        {
            _competitionClientEvents.CompetitionInfo(CompetitionPopupValue.Displayed);
            // Each handler is passed with both an attach and a detach delegate rather than being
            // subscribed directly.
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => View.PlayNowBtnClicked += act, act => View.PlayNowBtnClicked -= act, PlayClicked);
        }

        private void CloseClicked()
        {
            // The operation is completed before Closed is reported; CompetitionInfoOperation's
            // back-key handler only acts while IsCompleted is false.
            Operation.Complete(VoidType.Value);
            _competitionClientEvents.CompetitionInfo(CompetitionPopupValue.Closed);
        }
        
        private void PlayClicked()
        {
            Operation.Complete(VoidType.Value);
            _competitionClientEvents.CompetitionInfo(CompetitionPopupValue.PlayNow);
        }
    }
}
