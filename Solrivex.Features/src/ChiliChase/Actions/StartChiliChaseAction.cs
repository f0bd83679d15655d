/*
 * Flow action that refreshes chili chase state and then takes one of two paths. If a round is
 * ready to pay out, it hands off to reward_chili_chase. If no chase is active and exactly three
 * configs exist, it shows the choose popup. The CRM offer popup comes first unless the subtype is
 * without_inapp, the subtype reward_chili_chase uses when it queues this action.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.ChiliChase.UI;
using Solrivex.Network.Api.Common.Dto;
using JetBrains.Annotations;

namespace Solrivex.Features.ChiliChase.Actions
{
    [FlowAction("start_chili_chase"), UsedImplicitly]
    public class StartChiliChaseAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly FlowActionDescription _actionDescription;
        private readonly IChiliChaseService _chiliChaseService;

        private FlowActionDescription _nextAction;

        public StartChiliChaseAction(FlowActionDescription actionDescription,
            IChiliChaseService chiliChaseService)
        {
            _actionDescription = actionDescription;
            _chiliChaseService = chiliChaseService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (!_chiliChaseService.Enabled)
                return;

            // Refresh runs first so the reward and activity checks see current server state.
            await _chiliChaseService.Refresh().ConfigureAwait(false);
            
            var state = _chiliChaseService.State;
            if (CanBeRewarded(state))
            {
                _nextAction = new FlowActionDescription("reward_chili_chase");
                return;
            }

            if (_chiliChaseService.IsActive)
                return;

            var config = _chiliChaseService.Config;
            // Exactly three configs are required. Any other count, or a null config, skips both
            // popups.
            var hasConfig = config != null && config.Count == 3;
            if (!hasConfig)
                return;

            if (_actionDescription.SubType != "without_inapp")
            {
                await environment.Context.StartOperation<ChiliChaseCrmOperation>().ConfigureAwait(false);
            }
            await environment.Context.StartOperation<ChooseChiliChaseOperation>().ConfigureAwait(false);
        }

        /// <summary>
        /// Matches the reward check in RewardChiliChaseAction but also requires a non-null goal. It
        /// excludes a final round that was already rewarded, so that case does not bounce back to
        /// reward_chili_chase.
        /// </summary>
        private bool CanBeRewarded(ChallengeCampaignProgressDTO state)
        {
            if (RewardedLastRound(state))
                return false;
            
            return state?.CurrentChallengeType != null && state.RoundGoal != null &&
                   state.RoundProgress.GetValueOrDefault() >= state.RoundGoal.GetValueOrDefault();
        }

        private bool RewardedLastRound(ChallengeCampaignProgressDTO state)
        {
            return _chiliChaseService.IsRewarded && state.RoundNumber == 3;
        }

        public FlowActionDescription GetNextActionDescription() => _nextAction;
    }
}
