/*
 * Flow action that pays out a chili chase round once progress reaches the goal and chooses what
 * the flow runs next. For rounds before 3 it shows the round reward and starts the next round.
 * Round 3 also shows the challenge reward, processes chili chase inbox collectibles and, if time
 * remains, queues start_chili_chase without the in-app offer. If the round was already rewarded,
 * it only advances or queues the next chase. A missing campaign triggers a refresh and queues this
 * action again.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.ChiliChase.UI;
using Solrivex.Features.InboxCollectibles.Services;
using JetBrains.Annotations;

namespace Solrivex.Features.ChiliChase.Actions
{
    [FlowAction("reward_chili_chase"), UsedImplicitly]
    public class RewardChiliChaseAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly IChiliChaseService _chiliChaseService;
        private readonly IInboxCollectiblesService _inboxCollectiblesService;
        
        /// <summary>
        /// Stays null unless a branch sets it, which leaves the flow with no follow-up action.
        /// </summary>
        private FlowActionDescription _nextAction;

        public RewardChiliChaseAction(IChiliChaseService chiliChaseService, IInboxCollectiblesService inboxCollectiblesService)
        {
            _chiliChaseService = chiliChaseService;
            _inboxCollectiblesService = inboxCollectiblesService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (!_chiliChaseService.Enabled)
                return;

            var state = _chiliChaseService.State;
            // Example: progress 10 with goal 10 qualifies. Null progress and goal both count as 0,
            // so a state with a challenge type and neither value set also qualifies.
            var canBeRewarded = state?.CurrentChallengeType != null && state.RoundProgress.GetValueOrDefault() >= state.RoundGoal.GetValueOrDefault();
            if (!canBeRewarded)
                return;

            try
            {
                // The reward was already granted, so no popups are shown and only advancing
                // remains.
                if (_chiliChaseService.IsRewarded)
                {
                    // Round 3 is treated as the final round in both branches.
                    if (state.RoundNumber == 3)
                    {
                        // Event is fully complete after the last round has been dismissed and next should be offered
                        _nextAction = new FlowActionDescription("start_chili_chase", "without_inapp");
                        return;
                    }
                    await _chiliChaseService.StartNextRound().ConfigureAwait(false);
                    return;
                }

                var chiliChaseReward = await _chiliChaseService.RewardChiliChase().ConfigureAwait(false);
                // With no updated user in the response, nothing is shown and the round does not
                // advance.
                if (chiliChaseReward?.UpdatedUser?.User == null) 
                    return;

                if (state.RoundNumber == 3)
                {
                    // The round popup comes first, then the challenge popup. Each is awaited, so
                    // they appear in that order.
                    await environment.Context.StartOperation<RewardChiliRoundOperation>(chiliChaseReward).ConfigureAwait(false);
                    await environment.Context.StartOperation<RewardChiliChallengeOperation>(chiliChaseReward).ConfigureAwait(false);
                    
                    // Collect rewards, all event rewards were added to the inbox at this point
                    await _inboxCollectiblesService.ProcessCollectibles("chili_chase").ConfigureAwait(false);

                    // The next chase is offered only while the event still has time left.
                    if (_chiliChaseService.TimeToEnd.TotalSeconds > 0)
                        _nextAction = new FlowActionDescription("start_chili_chase", "without_inapp");
                }
                else
                {
                    await environment.Context.StartOperation<RewardChiliRoundOperation>(chiliChaseReward).ConfigureAwait(false);
                    await _chiliChaseService.StartNextRound().ConfigureAwait(false);
                }
            }
            catch (ChallengeCampaignNotFoundException)
            {
                // Refreshes the state, then queues this same action to run again against it.
                await _chiliChaseService.Refresh().ConfigureAwait(false);
                _nextAction = new FlowActionDescription("reward_chili_chase");
            }
        }

        public FlowActionDescription GetNextActionDescription() => _nextAction;
    }
}
