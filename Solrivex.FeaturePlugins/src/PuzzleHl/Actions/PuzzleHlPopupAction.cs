/*
 * Gets the puzzle state ready, then opens the puzzle popup: a finished round starts the next
 * cycle, and any other state is refreshed. Both steps are awaited before the popup operation
 * starts.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.FeaturePlugins.PuzzleHl.UI;

namespace Solrivex.FeaturePlugins.PuzzleHl.Actions
{
    [FlowAction("puzzle_hl.puzzle_popup")]
    internal class PuzzleHlPopupAction : IFlowAction
    {
        private readonly IPuzzleHlService _puzzleHlService;

        public PuzzleHlPopupAction(IPuzzleHlService puzzleHlService)
        {
            _puzzleHlService = puzzleHlService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var state = _puzzleHlService.State;
            // A null state, or a RoundFinished that is false or unset, takes the refresh branch.
            if (state != null && state.RoundFinished == true)
            {
                await _puzzleHlService.StartNextCycle().ConfigureAwait(false);
            }
            else
            {
                await _puzzleHlService.Refresh().ConfigureAwait(false);
            }

            await environment.Context.StartOperation<PuzzleHlPopupOperation>().ConfigureAwait(false);
        }
    }
}
