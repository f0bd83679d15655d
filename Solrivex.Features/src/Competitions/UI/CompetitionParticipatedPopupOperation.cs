/*
 * Popup operation for the competition participation popup, carrying a reward result to its
 * controller. The reward from the constructor is set on the controller once the base creation step
 * has run, and a back press on an open popup reports Closed and completes it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.BaseViews.Popups;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Features.Competitions.BaseViews;
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.Features.Competitions.ClientEvents;
using Pulse;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionParticipatedPopupOperation : PopupOperation<CompetitionParticipatedPopupController, CompetitionParticipatedPopupView, VoidType>
    {
        private readonly CompetitionRewardResultDTO _reward;
        private readonly ICompetitionClientEvents _competitionClientEvents;
        
        public CompetitionParticipatedPopupOperation(
            CompetitionRewardResultDTO reward,
            ICompetitionClientEvents competitionClientEvents,
            IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _reward = reward;
            _competitionClientEvents = competitionClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // Set only after base.OnCreated has run, so the controller gets the reward as part of
            // creation.
            Controller.Reward = _reward;
        }

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                // Unlike the info popup, Closed is reported before Complete here; a popup that is
                // already completed gets neither call.
                _competitionClientEvents.ParticipatedPopup(CompetitionPopupValue.Closed);
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
