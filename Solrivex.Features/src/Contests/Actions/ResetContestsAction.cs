/*
 * Flow action that clears contest state in both the contest manager and the reward manager, then
 * starts the contest initialization operation and waits for it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Contests.Initialization;
using Solrivex.Features.Contests.Services;

namespace Solrivex.Features.Contests.Actions
{
    [FlowAction("ResetContests")]
    public class ResetContestsAction : IFlowAction
    {
        private readonly IContestManager _contestManager;
        private readonly IContestRewardManager _contestRewardManager;

        public ResetContestsAction(IContestManager contestManager, IContestRewardManager contestRewardManager)
        {
            _contestManager = contestManager;
            _contestRewardManager = contestRewardManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Both resets run before initialization, so the initialization below starts from
            // cleared manager state.
            _contestManager.Reset();
            _contestRewardManager.Reset();

            await environment.Context.StartOperation<InitContestsOperation>().ConfigureAwait(false);
        }
    }
}
