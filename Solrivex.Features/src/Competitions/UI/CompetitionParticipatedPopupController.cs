/*
 * Runs the popup that tells a player how a finished competition went for them. Initialization logs
 * the display and wires the Close and Play Now buttons; each button logs its choice and completes
 * the operation. It then picks one of three popup states from the reward's state strings. Reward
 * must be assigned before initialization, because OnInitialize reads it without a null check.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.Competitions.ClientEvents;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionParticipatedPopupController : OperationControllerBase<CompetitionParticipatedPopupOperation, CompetitionParticipatedPopupView>
    {
        private readonly ICompetitionClientEvents _competitionClientEvents;

        public CompetitionParticipatedPopupController(CompetitionParticipatedPopupView view,
            CompetitionParticipatedPopupOperation operation, ICompetitionClientEvents competitionClientEvents)
            : base(view, operation)
        {
            _competitionClientEvents = competitionClientEvents;
        }

        public CompetitionRewardResultDTO Reward { get; set; }

        protected override void OnInitialize()
        {
            _competitionClientEvents.ParticipatedPopup(CompetitionPopupValue.Displayed);
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act,
                CloseClicked);
            SetupActionEventHandler(act => View.PlayNowBtnClicked += act, act => View.PlayNowBtnClicked -= act,
                PlayClicked);

            // The DTO holds states as strings, so the enum values are compared through their
            // descriptions. NotQualified with FinishExpired shows not_participated_lost, and
            // NotQualified with FinishSucceed shows not_participated_win. Every other combination,
            // including any result that is not NotQualified, shows participated_lost.
            if (Reward.RewardState == RewardState.NotQualified.GetDescription() &&
                Reward.CompetitionState == CompetitionState.FinishExpired.GetDescription())
            {
                     View.ParticipatedPopupsStates_not_participated_lost_Sync(true);
            }
            else if(Reward.RewardState == RewardState.NotQualified.GetDescription() && Reward.CompetitionState == CompetitionState.FinishSucceed.GetDescription())
            {
                View.ParticipatedPopupsStates_not_participated_win_Sync(true);
            }
            else
            {
                View.ParticipatedPopupsStates_participated_lost_Sync(true);
            }
        }

        private void PlayClicked()
        {
            _competitionClientEvents.ParticipatedPopup(CompetitionPopupValue.PlayNow);
            // Both buttons complete the operation with the same empty value, so only the logged
            // popup event tells the two outcomes apart.
            Operation.Complete(VoidType.Value);
        }

        private void CloseClicked()
        {
            _competitionClientEvents.ParticipatedPopup(CompetitionPopupValue.Closed);
            Operation.Complete(VoidType.Value);
        }
    }
}
