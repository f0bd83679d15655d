/*
 * Flow action that settles a finished Clover Chase round and chooses what the flow runs next. It
 * acts only when the feature is enabled and active, state exists, the round goal is reached and
 * time remains. An already rewarded campaign either routes to machine "10100" or shows the
 * end-bonus child operation. Otherwise the reward is claimed, the end-round popup is shown, the
 * machine is queued as the next action and "clover_chase" collectibles are processed. A missing
 * campaign triggers a refresh and a retry of this same action.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Features.InboxCollectibles.Services;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.FeaturePlugins.CloverChase.UI;
using Solrivex.Network.Api.LuckyCloverChase.Dto;
using Solrivex.Features.ChiliChase.Services;

namespace Solrivex.FeaturePlugins.CloverChase.Actions
{
    [FlowAction("reward_clover_chase")]
    public class RewardCloverChaseAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly ICloverChaseService _cloverChaseService;
        private readonly IAppState _appState;
        private readonly IInboxCollectiblesService _inboxCollectiblesService;
        /// <summary>
        /// Stays null when no branch sets it, which leaves the next action unspecified.
        /// </summary>
        private FlowActionDescription _nextAction;

        public RewardCloverChaseAction(
            ICloverChaseService cloverChaseService,
            IAppState appState,
            IInboxCollectiblesService inboxCollectiblesService
        )
        {
            _cloverChaseService = cloverChaseService;
            _appState = appState;
            _inboxCollectiblesService = inboxCollectiblesService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (_cloverChaseService.Enabled)
            {
                var state = _cloverChaseService.State;
                // A null RoundGoal makes the lifted < false, so this condition treats the goal as
                // reached.
                if (_cloverChaseService.IsActive && state != null && !(state.RoundProgress < state.RoundGoal) && _cloverChaseService.TimeToEnd.TotalSeconds > 0)
                {
                    try
                    {
                        if (_cloverChaseService.IsRewarded)
                        {
                            // Count >= RoundNumber bounds the index. For example, RoundNumber 3
                            // with three entries checks entry 2, and a negative value sends the
                            // flow to machine "10100" without showing the end-bonus popup.
                            if (state?.RoundNumber != null && state?.WonByRound.Count >= state?.RoundNumber && state.WonByRound[state.RoundNumber.Value - 1] < 0)
                            {
                                _nextAction = new FlowActionDescription(
                                    "StartMachine",
                                    null,
                                    "10100",
                                    new Dictionary<string, object> { { "NeedRestart", true } }
                                );
                                // Records the machine the player was in, or an empty string when
                                // none is active, before the flow moves to machine "10100".
                                _cloverChaseService.CompletedGameId = _appState.ActiveMachine != null ? _appState.ActiveMachine.Id : "";
                                return;
                            }

                            await environment.Context.StartChildOperation<CloverChaseEndBonusOperation>().ConfigureAwait(false);
                        }
                        else
                        {
                            var reward = await _cloverChaseService.RewardCloverChase().ConfigureAwait(false);
                            // Without an updated user, the popup, the machine redirect and the
                            // collectibles step are all skipped, and _nextAction stays unset.
                            if (reward?.UpdatedUser?.User != null)
                            {
                                await environment
                                    .Context.StartOperation<CloverChaseEndRoundOperation>(reward)
                                    .ConfigureAwait(false);
                                _nextAction = new FlowActionDescription(
                                    "StartMachine",
                                    null,
                                    "10100",
                                    new Dictionary<string, object> { { "NeedRestart", true } }
                                );
                                _cloverChaseService.CompletedGameId = _appState.ActiveMachine != null ? _appState.ActiveMachine.Id : "";
                                await _inboxCollectiblesService.ProcessCollectibles("clover_chase").ConfigureAwait(false);
                            }
                        }
                    }
                    catch (ChallengeCampaignNotFoundException)
                    {
                        // Refreshing first lets the rerun of reward_clover_chase evaluate freshly
                        // loaded state.
                        await _cloverChaseService.Refresh().ConfigureAwait(false);
                        _nextAction = new FlowActionDescription("reward_clover_chase");
                    }
                }
            }
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
