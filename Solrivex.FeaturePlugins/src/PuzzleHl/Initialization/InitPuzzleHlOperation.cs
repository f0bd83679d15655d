/*
 * Batch start-up step that loads the puzzle state through the batch command and then computes both
 * tooltip flags from it. It is skipped while the feature flag is off.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.PuzzleHl.Services;

namespace Solrivex.FeaturePlugins.PuzzleHl.Initialization
{
  class InitPuzzleHlOperation : BatchOperationBase
  {
    private readonly IPuzzleHlService _puzzleHlService;

    public InitPuzzleHlOperation(IOperationContext context, IPuzzleHlService puzzleHlService) : base(context)
    {
      _puzzleHlService = puzzleHlService;
    }

    protected override async Task InternalExecute()
    {
      // The tooltips read State and the current map, so they must be initialized after Refresh
      // completes; passing false means evaluate rather than reset.
      await _puzzleHlService.Refresh().ConfigureAwait(false);
      _puzzleHlService.InitMultiplierTooltip(false);
      _puzzleHlService.InitOnePieceLeftTooltip(false);
    }

    public override string BatchCommandName => "puzzle.getCurrentState";

    public override bool ShouldExecute()
    {
      return  _puzzleHlService.FeatureEnabled;
    }
  }
}
