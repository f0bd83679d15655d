/*
 * Checks one competition whose DTO arrives in the flow action's "competition" parameter, giving it
 * to the shared competition-checking base class both as the list of ids to check and as the
 * competition itself. When the competition is not finished yet, it schedules the same action again
 * in a new "competition_reward" flow after ten seconds, carrying a retry counter one higher, and
 * gives up once the counter reaches two.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Competitions.Services;
using Solrivex.Features.Competitions.UI;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Network;

namespace Solrivex.Features.Competitions.Actions {
    [FlowAction("check_competition_by_id")]
    public class CheckCompetition : CheckCompetitionsActionBase {
        private readonly FlowActionDescription _actionDescription;
        private readonly IFlowCoordinator _flowCoordinator;

        public CheckCompetition(FlowActionDescription actionDescription,
            FlowContext flowContext,
            ICompetitionService competitionService,
            ILobbyArenaHolder lobbyArenaHolder,
            IUserInfoHolder userInfoHolder,
            IToastShower toastShower,
            CompetitionResourceLoader competitionResourceLoader,
            IFlowCoordinator flowCoordinator) : base (flowContext,
            competitionService, lobbyArenaHolder, userInfoHolder, toastShower, competitionResourceLoader) {
            _actionDescription = actionDescription;
            _flowCoordinator = flowCoordinator;
        }

        /// <summary>
        /// Returns a one-element list with the competition's id, or an empty list when no
        /// "competition" parameter was passed.
        /// </summary>
        protected override List<long?> GetCompetitionsToCheck() {
            if (_actionDescription.Params.ContainsKey("competition")) {
                var competition = (ActiveCompetitionDTO) _actionDescription.Params["competition"];
                return new List<long?> {competition.Id};
            }

            return new List<long?>();
        }

        protected override Task ProcessNotFinishedCompetition() {
            var retryCount = _actionDescription.Params.ContainsKey("retryCount")
                ? (int) _actionDescription.Params["retryCount"]
                : 0;
            // Retry trace: the first run has no "retryCount", so it reads 0 and reschedules with
            // 1; that run reschedules with 2; the third run stops here, so at most two delayed
            // rechecks follow the first check.
            if (retryCount >= 2) {
                return Task.FromResult(true);
            }

            // The "competition" parameter is read without a key check here, so it has to be
            // present for a reschedule.
            var pars = new Dictionary<string, object> {
                {"competition", _actionDescription.Params["competition"]},
                {"retryCount", retryCount + 1}
            };
            // The delay is not awaited, so this method completes at once and the new flow, wrapped
            // in DeactivateGame and ActivateGame actions, starts later on a continuation.
            Task.Delay(TimeSpan.FromSeconds(10)).ContinueWith(t => {
                _flowCoordinator.StartFlow(new FlowDescription("competition_reward",
                        new FlowActionDescription("check_competition_by_id").WithParams(pars))
                    .SetBefore(new FlowActionDescription("DeactivateGame"))
                    .SetAfter(new FlowActionDescription("ActivateGame")));
            });

            return Task.FromResult(true);
        }
        protected override ActiveCompetitionDTO GetCompetition() {
            if (_actionDescription.Params.ContainsKey("competition")) {
                return (ActiveCompetitionDTO) _actionDescription.Params["competition"];
            }
            return null;
        }
    }
}
