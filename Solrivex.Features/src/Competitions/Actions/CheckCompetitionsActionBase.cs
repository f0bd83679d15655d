/*
 * Checks a set of competitions for rewards and responds to each result with popups and follow-up
 * flow actions. Execute gets competition ids from the subclass. For each id, ProcessCompetition
 * requests the reward from the competition service. It then sends not-finished results to an
 * overridable hook, shows a win popup, or shows a participated popup. A reward that updates the
 * user may also leave a machine-start action or a vip description in instance fields, which the
 * flow reads afterwards through GetLastAction and GetNextActionDescription.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Features.Common.Actions;
using Solrivex.Features.Competitions.Services;
using Solrivex.Features.Competitions.UI;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Toasts;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions.Actions
{
    /// <summary>
    /// Subclasses decide which competition ids to check and may override the not-finished hook, the
    /// competition lookup and the popup rule.
    /// </summary>
    public abstract class CheckCompetitionsActionBase : IFlowAction, ILastActionProvider, INextActionDescriptionProvider
    {
        protected readonly FlowContext FlowContext;
        protected ICompetitionService CompetitionService;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IToastShower _toastShower;
        private readonly CompetitionResourceLoader _competitionResourceLoader;

        /// <summary>
        /// Exposed through GetLastAction; stays null until a reward with free spins sets it.
        /// </summary>
        private StartMachineImmediateAction _lastAction;
        private FlowActionDescription _nextAction;

        protected CheckCompetitionsActionBase(FlowContext flowContext, ICompetitionService competitionService,
            ILobbyArenaHolder lobbyArenaHolder,
            IUserInfoHolder userInfoHolder,
            IToastShower toastShower,
            CompetitionResourceLoader competitionResourceLoader)
        {
            FlowContext = flowContext;
            CompetitionService = competitionService;
            _lobbyArenaHolder = lobbyArenaHolder;
            _userInfoHolder = userInfoHolder;
            _toastShower = toastShower;
            _competitionResourceLoader = competitionResourceLoader;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // When the service is disabled, no reward is requested and both stored follow-up
            // fields keep whatever they held before.
            if (!CompetitionService.Enabled)
            {
                return;
            }

            var successfull = GetCompetitionsToCheck();

            foreach (var id in successfull)
            {
                try
                {
                    // Only NoInternetException is caught, so an offline failure skips just that
                    // competition and the loop goes on; any other exception ends Execute and
                    // leaves later ids unprocessed.
                    await ProcessCompetition(environment, id).ConfigureAwait(false);
                }
                catch (NoInternetException)
                {
                }
            }
        }

        private async Task ProcessCompetition(IExecutionEnvironment environment, long? id)
        {
            // A null id is sent as 0 by GetValueOrDefault.
            var reward = await CompetitionService.RewardCompetition(id.GetValueOrDefault()).ConfigureAwait(false);
            // RewardState is a string, so it is compared with the enum's description text rather
            // than with the enum value.
            if (reward.RewardState == RewardState.NotFinished.GetDescription())
            {
                await ProcessNotFinishedCompetition().ConfigureAwait(false);
                return;
            }

            // Example: RewardState AlreadyRewarded together with CompetitionState FinishSucceed
            // makes NeedRewardPopup false and nothing is shown; if either value differs, the popup
            // path runs.
            if (!NeedRewardPopup(reward))
            {
                return;
            }

            if (reward?.UpdatedUser?.User != null)
            {
                // GetCompetition returns null in this base class (and in the finished-competitions
                // action); the loader then creates the default win popup without a download.
                var competition = GetCompetition();
                var showWinPopupOperation = await _competitionResourceLoader.DownloadAndCreateWinPopup(competition).ConfigureAwait(false);
                await environment.Context.StartOperation<CompetitionWinPopupOperation>(showWinPopupOperation, reward).ConfigureAwait(false);
                // Only the first matching branch runs: daily bonus spins come before free spins,
                // which come before vip points; a delta that is zero or null skips its branch.
                if (reward.UpdatedUser.DailyBonusSpinsDelta.GetValueOrDefault() > 0)
                {
                    await environment.Context.StartOperation<UpdateMegaBonusSafeOperation>().ConfigureAwait(false);
                }
                else if (reward.UpdatedUser.FreeSpinCount.GetValueOrDefault() > 0)
                {
                    var machineId = reward.UpdatedUser.MachineId.ToString();
                    if (machineId != null)
                    {
                        // Both follow-up fields are overwritten by each later competition in the
                        // loop and are never cleared, so after Execute they hold the last value
                        // set.
                        _lastAction = new StartMachineImmediateAction(FlowContext, _lobbyArenaHolder.GetMachineById(machineId), _userInfoHolder, _toastShower, true, true);
                    }
                }
                else if (reward.UpdatedUser.VipPointsDelta.GetValueOrDefault() > 0)
                {
                    _nextAction = new FlowActionDescription("vip", "congrat");
                }
            }
            else
            {
                // A reward with no updated user gets the participated popup instead of the win
                // popup.
                await environment.Context
                    .StartOperation<CompetitionParticipatedPopupOperation>(reward).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Default hook does nothing and returns an already completed task.
        /// </summary>
        protected virtual Task ProcessNotFinishedCompetition()
        {
            return Task.FromResult(true);
        }

        protected virtual ActiveCompetitionDTO GetCompetition()
        {
            return null;
        }

        protected virtual bool NeedRewardPopup(CompetitionRewardResultDTO reward)
        {
            return reward.RewardState != RewardState.AlreadyRewarded.GetDescription() ||
                   reward.CompetitionState != CompetitionState.FinishSucceed.GetDescription();
        }

        /// <summary>
        /// Each returned id is rewarded in list order.
        /// </summary>
        protected abstract List<long?> GetCompetitionsToCheck();

        public IFlowAction GetLastAction()
        {
            return _lastAction;
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
