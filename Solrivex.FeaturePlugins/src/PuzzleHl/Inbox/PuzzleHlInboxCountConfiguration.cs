/*
 * Reports how many puzzle inbox entries to badge: one while the service is enabled and its state
 * holds a positive daily free chip count, otherwise zero.
 */
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.PuzzleHl.Inbox
{
  class PuzzleHlInboxCountConfiguration : IFeatureInboxCountConfiguration
  {
    readonly IPuzzleHlService _puzzleHlService;

    public PuzzleHlInboxCountConfiguration(IPuzzleHlService puzzleHlService)
    {
      _puzzleHlService = puzzleHlService;
    }

    public int Count
    {
      get
      {
        if (_puzzleHlService.Enabled)
        {
          var state = _puzzleHlService.State;
          if (state != null && state.DailyFreeChips.HasValue && state.DailyFreeChips.Value > 0)
          {
            // At most one entry, however many chips are waiting.
            return 1;
          }
        }
        return 0;
      }
    }
  }
}
