/*
 * Flow action for the HrrLeaderBoardReward key: it asks the contest service for a pending HRR
 * leaderboard reward and starts the reward popup operation with that response, waiting for it to
 * finish.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Contests.Network;
using Solrivex.Features.Contests.UI;

namespace Solrivex.Features.Contests.Actions
{
    [FlowAction("HrrLeaderBoardReward")]
    public class HrrContestCollectLeaderBoardRewardAction : IFlowAction
    {
        private readonly IContestService _contestService;

        public HrrContestCollectLeaderBoardRewardAction(IContestService contestService)
        {
            _contestService = contestService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            Solrivex.Network.Api.Contests.Dto.HrrContestLeaderBoardCompletionRewardResponse leaderBoardReward = await _contestService.GetHrrLeaderBoardReward().ConfigureAwait(false);

            // A null response means there is no reward to show, so the action ends without a
            // popup.
            if (leaderBoardReward != null)
            {
                await environment.Context.StartOperation<HrrContestLeaderBoardRewardPopupOperation>(leaderBoardReward).ConfigureAwait(false);
            }
        }
    }
}
