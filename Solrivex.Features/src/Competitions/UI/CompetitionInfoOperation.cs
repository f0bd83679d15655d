/*
 * Popup operation for the competition info view whose only added behavior is back-key handling. A
 * back press on an open popup completes it with no result and reports Closed, just as the close
 * button does.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.BaseViews.Popups;
using Solrivex.Features.Competitions.BaseViews;
using Solrivex.Features.Competitions.ClientEvents;
using Pulse.Scene;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionInfoOperation : PopupOperation<CompetitionInfoController, CompetitionInfoView, VoidType>
    {
        private readonly ICompetitionClientEvents _competitionClientEvents;
        
        public CompetitionInfoOperation(
            IOperationContext context, 
            IControllerFactory controllerFactory,
            ICompetitionClientEvents competitionClientEvents) : base(context, controllerFactory)
        {
            _competitionClientEvents = competitionClientEvents;
        }

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
                _competitionClientEvents.CompetitionInfo(CompetitionPopupValue.Closed);
            }
            // Returns true whether or not the popup was still open, so the back press counts as
            // handled either way.
            return true;
        }
    }
}
