/*
 * Checks every competition that the competition service lists as successful, reusing the shared
 * base class logic, and asks for a reward popup only when the reward result carries an updated
 * user.
 */
using System.Collections.Generic;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Competitions.Services;
using Solrivex.Features.Competitions.UI;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Network;

namespace Solrivex.Features.Competitions.Actions {
    [FlowAction("check_finished_competitions")]
    public class CheckFinishedCompetitionsAction : CheckCompetitionsActionBase {
        public CheckFinishedCompetitionsAction(
            FlowContext flowContext,
            ICompetitionService competitionService,
            ILobbyArenaHolder lobbyArenaHolder,
            IUserInfoHolder userInfoHolder,
            IToastShower toastShower,
            CompetitionResourceLoader competitionResourceLoader)
            : base (flowContext, competitionService, lobbyArenaHolder, userInfoHolder,
                toastShower, competitionResourceLoader) { }


        protected override List<long?> GetCompetitionsToCheck() {
            // An empty list is returned when Info or its SuccessfulCompetitions list is null, so
            // there is nothing to check.
            return CompetitionService.Info?.SuccessfulCompetitions ?? new List<long?>();
        }
        /// <summary>
        /// False for a null reward, a null UpdatedUser or a null User.
        /// </summary>
        protected override bool NeedRewardPopup(CompetitionRewardResultDTO reward) {
            return reward?.UpdatedUser?.User != null;
        }
    }
}
